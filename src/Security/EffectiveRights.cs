using System.Runtime.Serialization;
using Proxy.Common.Enums;

namespace Proxy.Entity.Security
{
    /// <summary>
    /// EffectiveRights class to define rights for a EffectiveRight
    /// </summary>	
    [DataContract]
    public class EffectiveRights : SecurityRights
    {
        #region Constructors

        public EffectiveRights()
        {
        }

        public EffectiveRights(SecurityAce secAce)
            : base(secAce)
        {
        }

        public EffectiveRights(int maxAccess, int identityId, string accountName, string accountId, string accountAuthority,
            ProxyAccountType accountType, bool isAceInherited, System.Guid parentId, string parentName, PropagationType propagationType)

            : base(maxAccess, identityId, accountName, accountId, accountAuthority,
                accountType, isAceInherited, parentId, parentName, propagationType)
        {
        }
        #endregion
    }

    /// <summary>
    /// Effective Rights Collection class to define a list of EffectiveRights objects
    /// </summary>	
    [CollectionDataContract]
    public class EffectiveRightsCollection : ProxyCollectionBase<EffectiveRights>
    { }
}
