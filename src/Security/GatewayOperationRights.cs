using System.Runtime.Serialization;
using Proxy.Common.Enums;


namespace Proxy.Entity.Security
{
    /// <summary>
    /// Gateway Operation Rights class to define rights for a Gateway
    /// </summary>	
    [DataContract]
    public class GatewayOperationRights : SecurityRights
    {
        #region Constructors

        public GatewayOperationRights()
        {
            this.SpecificRightsKey = ProxySecurityType.GatewayOperationRights.ToString();
        }

        public GatewayOperationRights(SecurityAce secAce)
            : base(secAce)
        {
            this.SpecificRightsKey = ProxySecurityType.GatewayOperationRights.ToString();
        }

        public GatewayOperationRights(int accessMask, int identityId, string accountName, string accountId, string accountAuthority,
            ProxyAccountType accountType)

            : base(accessMask, identityId, accountName, accountId, accountAuthority, accountType, false, System.Guid.Empty, null, PropagationType.Null)
        {
            this.SpecificRightsKey = ProxySecurityType.GatewayOperationRights.ToString();
        }
  
        #endregion
    }

    /// <summary>
    /// Gateway Operation Rights Collection class to define a list of GatewayOperationRights objects
    /// </summary>	
    [CollectionDataContract]
    public class GatewayOperationRightsCollection : ProxyCollectionBase<GatewayOperationRights>
    { }

    /// <summary>
    /// Gateway Data Rights class to define rights for a Gateway
    /// </summary>	
    [DataContract]
    public class GatewayDataRights : SecurityRights
    {
        #region Constructors

        public GatewayDataRights()
        {
            this.SpecificRightsKey = ProxySecurityType.GatewayDataRights.ToString();
        }

        public GatewayDataRights(SecurityAce secAce)
            : base(secAce)
        {
            this.SpecificRightsKey = ProxySecurityType.GatewayDataRights.ToString();
        }

        public GatewayDataRights(int accessMask, int identityId, string accountName, string accountId, string accountAuthority,
            ProxyAccountType accountType)

            : base(accessMask, identityId, accountName, accountId, accountAuthority, accountType, false, System.Guid.Empty, null, PropagationType.Null)
        {
            this.SpecificRightsKey = ProxySecurityType.GatewayDataRights.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Gateway Data Rights Collection class to define a list of GatewayDataRights objects
    /// </summary>	
    [CollectionDataContract]
    public class GatewayDataRightsCollection : ProxyCollectionBase<GatewayDataRights>
    { }

    /// <summary>
    /// Gateway Settings Rights class to define rights for a Gateway
    /// </summary>	
    [DataContract]
    public class GatewaySettingsRights : SecurityRights
    {
        #region Constructors

        public GatewaySettingsRights()
        {
            this.SpecificRightsKey = ProxySecurityType.GatewaySettingsRights.ToString();
        }

        public GatewaySettingsRights(SecurityAce secAce)
            : base(secAce)
        {
            this.SpecificRightsKey = ProxySecurityType.GatewaySettingsRights.ToString();
        }

        public GatewaySettingsRights(int accessMask, int identityId, string accountName, string accountId, string accountAuthority,
            ProxyAccountType accountType)

            : base(accessMask, identityId, accountName, accountId, accountAuthority, accountType, false, System.Guid.Empty, null, PropagationType.Null)
        {
            this.SpecificRightsKey = ProxySecurityType.GatewaySettingsRights.ToString();
        }
  
        #endregion
    }

    /// <summary>
    /// Gateway Settings Rights Collection class to define a list of GatewaySettingsRights objects
    /// </summary>	
    [CollectionDataContract]
    public class GatewaySettingsRightsCollection : ProxyCollectionBase<GatewaySettingsRights>
    { }
}
