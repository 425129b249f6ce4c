using System;
using System.Runtime.Serialization;
using Proxy.Common.Enums;

namespace Proxy.Entity.Security
{
    /// <summary>
    /// ProxySecurityAce class to define a proxy security ace
    /// </summary>
    [DataContract]
    public class ProxySecurityAce : ProxyBase
    {
        #region Public Properties

        /// <summary>
        /// Id of the Identity (user/group/authority)
        /// </summary>
        [DataMember]
        public int IdentityId { get; set; }

        /// <summary>
        /// Name of the Identity (user/group/authority)
        /// </summary>
        [DataMember]
        public string AccountName { get; set; }

        /// <summary>
        /// Id of the account - read from External Db
        /// </summary>
        [DataMember]
        public string AccountId { get; set; }

        /// <summary>
        /// Name of the Authority
        /// </summary>
        [DataMember]
        public string AccountAuthority { get; set; }

        /// <summary>
        /// Type of the account
        /// </summary>
        [DataMember]
        public ProxyAccountType AccountType { get; set; }

        #endregion
    }

    /// <summary>
    /// GatewaySecurityAce class to define a gateway security ace
    /// </summary>
    [DataContract]
    public class GatewaySecurityAce : ProxySecurityAce
    {
        #region Public Properties

        /// <summary>
        /// Data Serivces Access Mask
        /// </summary>
        [DataMember]
        public int DataServicesAccessMask { get; set; }

        /// <summary>
        /// Operations Access Mask
        /// </summary>
        [DataMember]
        public int OperationsAccessMask { get; set; }

        /// <summary>
        /// SettingsAccessMask
        /// </summary>
        [DataMember]
        public int SettingsAccessMask { get; set; }

        #endregion
    }

    /// <summary>
    /// GatewaySecurityAceCollection class to define a list of gateway security ace objects
    /// </summary>	
    [CollectionDataContract]
    public class GatewaySecurityAceCollection : ProxyCollectionBase<GatewaySecurityAce>
    { }

    /// <summary>
    /// GroupSecurityAce class to define a group security ace
    /// </summary>
    [DataContract]
    public class GroupSecurityAce : ProxySecurityAce
    {
        #region Public Properties

        /// <summary>
        /// Id of the group
        /// </summary>
        [DataMember]
        public Guid GroupId { get; set; }

        /// <summary>
        /// Name of the group
        /// </summary>
        [DataMember]
        public string GroupName { get; set; }

        /// <summary>
        /// Inherit Permissions?
        /// </summary>
        [DataMember]
        public bool InheritPermissions { get; set; }

        /// <summary>
        /// Parent Id
        /// </summary>
        [DataMember]
        public Guid ParentId { get; set; }

        /// <summary>
        /// Parent Name
        /// </summary>
        [DataMember]
        public string ParentName { get; set; }

        /// <summary>
        /// IsInherited?
        /// </summary>
        [DataMember]
        public bool IsInherited { get; set; }

        /// <summary>
        /// PropagatinType
        /// </summary>
        [DataMember]
        public PropagationType PropagatinType { get; set; }

        /// <summary>
        /// Access mask for the Group operations
        /// </summary>
        [DataMember]
        public int GroupAccessMask { get; set; }

        /// <summary>
        /// Access mask for the Host operations
        /// </summary>
        [DataMember]
        public int HostAccessMask { get; set; }

        /// <summary>
        /// Access mask for the Session operations
        /// </summary>
        [DataMember]
        public int SessionAccessMask { get; set; }

        #endregion
    }

    /// <summary>
    /// GroupSecurityAceCollection class to defines a list of group security ace objects
    /// </summary>
    [CollectionDataContract]
    public class GroupSecurityAceCollection : ProxyCollectionBase<GroupSecurityAce>
    { }
}
