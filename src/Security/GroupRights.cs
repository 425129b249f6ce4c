/*
 * Specializes SecurityRights for group entries. Each constructor runs the matching base
 * constructor and then sets SpecificRightsKey to the GroupRights enum name, which GeneralRightsKey
 * extends. GroupRightsCollection holds a list of them.
 */
using System;
using System.Runtime.Serialization;
using Proxy.Common.Enums;


namespace Proxy.Entity.Security
{
    /// <summary>
    /// Group Rights class to define rights for a Group
    /// </summary>	
    [DataContract]
    public class GroupRights : SecurityRights
    {
        #region Constructors

        /// <summary>
        /// CurrentState comes out as New from the base constructor.
        /// </summary>
        public GroupRights()
        {
            this.SpecificRightsKey = ProxySecurityType.GroupRights.ToString();
        }

        public GroupRights(SecurityAce secAce)
            : base(secAce)
        {
            this.SpecificRightsKey = ProxySecurityType.GroupRights.ToString();
        }

        /// <summary>
        /// Passes every value through unchanged, so the base marks the entry Unchanged and
        /// AccessAllowed before the key is set.
        /// </summary>
        public GroupRights(int accessMask, int identityId, string accountName, string accountId, string accountAuthority,
            ProxyAccountType accountType, bool isAceInherited, Guid parentId, string parentName, PropagationType propagationType)

            : base(accessMask, identityId, accountName, accountId, accountAuthority, 
                accountType, isAceInherited, parentId, parentName, propagationType)
        {
            this.SpecificRightsKey = ProxySecurityType.GroupRights.ToString();
        }
  
        #endregion
    }

    /// <summary>
    /// Group Rights Collection class to define a list of GroupRights objects
    /// </summary>	
    [CollectionDataContract]
    public class GroupRightsCollection : ProxyCollectionBase<GroupRights>
    { }
}
