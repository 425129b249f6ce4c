/*
 * Defines two SecurityRights kinds for workstation host security, each with its own collection:
 * one keyed by the HostSessionRights enum name and one by HostRights. Each constructor delegates
 * to the base class and then sets SpecificRightsKey, so every construction path ends with the key
 * set.
 */
using System.Runtime.Serialization;
using Proxy.Common.Enums;

namespace Proxy.Entity.Security
{
    /// <summary>
    /// WksSessionRights class to define rights for a WksSessionRight
    /// </summary>	
    [DataContract]
    public class WksSessionRights : SecurityRights
    {
        #region Constructors

        /// <summary>
        /// The key is the HostSessionRights enum name, which does not match this class name.
        /// </summary>
        public WksSessionRights()
        {
            this.SpecificRightsKey = ProxySecurityType.HostSessionRights.ToString();
        }

        public WksSessionRights(SecurityAce secAce) : base(secAce)
        {
            this.SpecificRightsKey = ProxySecurityType.HostSessionRights.ToString();
        }

        /// <summary>
        /// The maxAccess argument becomes the base AccessMask, and the entry starts as Unchanged
        /// and AccessAllowed.
        /// </summary>
        public WksSessionRights(int maxAccess, int identityId, string accountName, string accountId, string accountAuthority,
            ProxyAccountType accountType, bool isAceInherited, System.Guid parentId, string parentName, PropagationType propagationType)

            : base(maxAccess, identityId ,accountName, accountId, accountAuthority, 
                accountType, isAceInherited, parentId, parentName, propagationType)
        {
            this.SpecificRightsKey = ProxySecurityType.HostSessionRights.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Host Session Rights Collection class to define a list of HostSessionRights objects
    /// </summary>	
    [CollectionDataContract]
    public class WksSessionRightsCollection : ProxyCollectionBase<WksSessionRights>
    { }

    /// <summary>
    /// WksHostRights class to define rights for a WksHostRight
    /// </summary>	
    [DataContract]
    public class WksHostRights : SecurityRights
    {
        #region Constructors

        public WksHostRights()
        {
            // Uses the same HostRights key as the HostRights class, so both classes produce
            // identical SpecificRightsKey and GeneralRightsKey values.
            this.SpecificRightsKey = ProxySecurityType.HostRights.ToString();
        }
        
        public WksHostRights(SecurityAce secAce) : base(secAce)
        {
            this.SpecificRightsKey = ProxySecurityType.HostRights.ToString();
        }

        /// <summary>
        /// Delegates the same way as the session constructor above; only the key differs.
        /// </summary>
        public WksHostRights(int maxAccess, int identityId, string accountName, string accountId, string accountAuthority,
            ProxyAccountType accountType, bool isAceInherited, System.Guid parentId, string parentName, PropagationType propagationType)

            : base(maxAccess, identityId ,accountName, accountId, accountAuthority, 
                accountType, isAceInherited, parentId, parentName, propagationType)
        {
            this.SpecificRightsKey = ProxySecurityType.HostRights.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Wks Host Rights Collection class to define a list of WksHostRights objects
    /// </summary>	
    [CollectionDataContract]
    public class WksHostRightsCollection : ProxyCollectionBase<WksHostRights>
    { }
}
