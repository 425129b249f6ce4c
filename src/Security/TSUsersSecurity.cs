using System.Runtime.Serialization;
using Proxy.Common.Enums;

namespace Proxy.Entity.Security
{
    /// <summary>
    /// TSUsersSecurity class to define tsuser rights
    /// </summary>	
    [DataContract]
    public class TSUsersSecurity : ProxySecurity
    {
        #region Public Properties

        /// <summary>
        /// TSUsers Rights
        /// </summary>
        [DataMember]
        public TSUsersRightsCollection TSUsersRights { get; set; }

        #endregion
    }

    /// <summary>
    /// TSUsersRights class to define rights for a TSUserRight
    /// </summary>	
    [DataContract]
    public class TSUsersRights : SecurityRights
    {
        #region Constructors

        public TSUsersRights()
        {
            this.SpecificRightsKey = ProxySecurityType.TSUserRights.ToString();
        }

        public TSUsersRights(SecurityAce secAce)
            : base(secAce)
        {
            this.SpecificRightsKey = ProxySecurityType.TSUserRights.ToString();
        }
        
        public TSUsersRights(int maxAccess, int identityId, string accountName, string accountId, ProxyAccountType accountType, bool isAceInherited, System.Guid parentId, string parentName, PropagationType propagationType, System.Security.AccessControl.AceType aceType, string entryId)
            : base(maxAccess, identityId ,accountName, accountId, string.Empty, 
                accountType, isAceInherited, parentId, parentName, propagationType, aceType, entryId)

        {
            this.SpecificRightsKey = ProxySecurityType.TSUserRights.ToString();
        }
  
        #endregion
    }

    /// <summary>
    /// TSUsers Rights Collection class to define a list of TSUsersRights objects
    /// </summary>	
    [CollectionDataContract]
    public class TSUsersRightsCollection : ProxyCollectionBase<TSUsersRights>
    { }
}
