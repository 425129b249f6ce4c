using System;
using System.Runtime.Serialization;
using Proxy.Common.Enums;

namespace Proxy.Entity.Security
{
    /// <summary>
    /// Group Security class to define group rights
    /// </summary>	
    [DataContract]
    public class GroupSecurity : ProxySecurity
    {
        #region Public Properties

        /// <summary>
        /// Group Id
        /// </summary>
        [DataMember]
        public Guid GroupId { get; set; }

        /// <summary>
        /// Data State
        /// </summary>
        [DataMember]
        public DataState DataState { get; set; }

        /// <summary>
        /// Is InheritPermissions?
        /// </summary>
        [DataMember]
        public bool InheritPermissions { get; set; }

        /// <summary>
        /// Group Rights
        /// </summary>
        [DataMember]
        public GroupRightsCollection GroupRights { get; set; }

        /// <summary>
        /// Session Rights
        /// </summary>
        [DataMember]
        public SessionRightsCollection SessionRights { get; set; }

        /// <summary>
        /// Host Rights
        /// </summary>
        [DataMember]
        public HostRightsCollection HostRights { get; set; }

        #endregion

        #region Constructor

        public GroupSecurity(Guid groupId)
        {
            this.GroupId = groupId;
            this.DataState = DataState.Unchanged;
        }

        #endregion
    }

    /// <summary>
    /// Host Rights class to define rights for a HostRight
    /// </summary>	
    [DataContract]
    public class HostRights : SecurityRights
    {
        #region Constructors

        public HostRights()
        {
            this.SpecificRightsKey = ProxySecurityType.HostRights.ToString();
        }

        public HostRights(SecurityAce secAce) : base(secAce)
        {
            this.SpecificRightsKey = ProxySecurityType.HostRights.ToString();
        }

        public HostRights(int accessMask, int identityId, string accountName, string accountId, string accountAuthority,
            ProxyAccountType accountType, bool isAceInherited, System.Guid parentId, string parentName, PropagationType propagationType)

            : base(accessMask, identityId ,accountName, accountId, accountAuthority, 
                accountType, isAceInherited, parentId, parentName, propagationType)
        {
            this.SpecificRightsKey = ProxySecurityType.HostRights.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Host Rights Collection class to define a list of HostRights objects
    /// </summary>	
    [CollectionDataContract]
    public class HostRightsCollection : ProxyCollectionBase<HostRights>
    { }
}
