using System.Runtime.Serialization;
using Proxy.Common.Enums;

namespace Proxy.Entity.Security
{
    public class RemoteHostSecurity : ProxySecurity
    {
        #region Public Properties

        /// <summary>
        /// Host Service Rights
        /// </summary>
        [DataMember]
        public HostServiceRightsCollection HostServiceRights { get; set; }

        /// <summary>
        /// Host Admin Rights
        /// </summary>
        [DataMember]
        public HostAdminRightsCollection HostAdminRights { get; set; }

        /// <summary>
        /// Host Settins Rights
        /// </summary>
        [DataMember]
        public HostSettingsRightsCollection HostSettingsRights { get; set; }

        #endregion
    }

    /// <summary>
    /// Host Settings Rights class to define rights for host settings
    /// </summary>	
    [DataContract]
    public class HostSettingsRights : SecurityRights
    {
        #region Constructors

        public HostSettingsRights()
        {
            this.SpecificRightsKey = ProxySecurityType.HostSettingsRights.ToString();
        }
        
        public HostSettingsRights(SecurityAce secAce) : base(secAce)
        {
            this.SpecificRightsKey = ProxySecurityType.HostSettingsRights.ToString();
        }

        public HostSettingsRights(int maxAccess, int identityId, string accountName, string accountId, ProxyAccountType accountType, bool isAceInherited, System.Guid parentId, string parentName, PropagationType propagationType, System.Security.AccessControl.AceType aceType, string entryId)
            : base (maxAccess, identityId, accountName, accountId, string.Empty, accountType, isAceInherited, parentId, parentName, propagationType, aceType, entryId)
        
        {  
            this.SpecificRightsKey = ProxySecurityType.HostSettingsRights.ToString();
        }
  
        #endregion
    }

    /// <summary>
    /// Host Settings Rights Collection class to define a list of HostSettingsRights objects
    /// </summary>	
    [CollectionDataContract]
    public class HostSettingsRightsCollection : ProxyCollectionBase<HostSettingsRights>
    { }

    /// <summary>
    /// Host Service Rights class to define rights for a host service
    /// </summary>	
    [DataContract]
    public class HostServiceRights : SecurityRights
    {
        #region Constructors

        public HostServiceRights()
        {
            this.SpecificRightsKey = ProxySecurityType.HostServiceRights.ToString();
        }
        
        public HostServiceRights(SecurityAce secAce) : base(secAce)
        {
            this.SpecificRightsKey = ProxySecurityType.HostServiceRights.ToString();
        }

        public HostServiceRights(int maxAccess, int identityId, string accountName, string accountId, ProxyAccountType accountType, bool isAceInherited, System.Guid parentId, string parentName, PropagationType propagationType, System.Security.AccessControl.AceType aceType, string entryId)
			: base (maxAccess, identityId, accountName, accountId, string.Empty, accountType, isAceInherited, parentId, parentName, propagationType, aceType, entryId)
        
        {  
            this.SpecificRightsKey = ProxySecurityType.HostServiceRights.ToString();
        }
  
        #endregion
    }

    /// <summary>
    /// Host Service Rights Collection class to define a list of HostServiceRights objects
    /// </summary>	
    [CollectionDataContract]
    public class HostServiceRightsCollection : ProxyCollectionBase<HostServiceRights>
    { }

    /// <summary>
    /// Host Admin Rights class to define rights for a host service
    /// </summary>	
    [DataContract]
    public class HostAdminRights : SecurityRights
    {
        #region Constructors

        public HostAdminRights()
        {
            this.SpecificRightsKey = ProxySecurityType.HostAdminRights.ToString();
        }
        
        public HostAdminRights(SecurityAce secAce) : base(secAce)
        {
            this.SpecificRightsKey = ProxySecurityType.HostAdminRights.ToString();
        }

		public HostAdminRights(int maxAccess, int identityId, string accountName, string accountId, ProxyAccountType accountType, bool isAceInherited, System.Guid parentId, string parentName, PropagationType propagationType, System.Security.AccessControl.AceType aceType, string entryId)
			: base (maxAccess, identityId ,accountName, accountId,  string.Empty,
				accountType, isAceInherited, parentId, parentName, propagationType, aceType, entryId)

        {  
            this.SpecificRightsKey = ProxySecurityType.HostAdminRights.ToString();
        }
  
        #endregion
    }

    /// <summary>
    /// Host Admin Rights Collection class to define a list of HostAdminRights objects
    /// </summary>	
    [CollectionDataContract]
    public class HostAdminRightsCollection : ProxyCollectionBase<HostAdminRights>
    { }
}
