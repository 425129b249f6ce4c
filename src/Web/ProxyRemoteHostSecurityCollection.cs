using Proxy.Common.Enums;
using Proxy.Common.Utils;


namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class ProxyRemoteHostSecurityCollection.
    /// </summary>
    public class ProxyRemoteHostSecurityCollection : ProxyCollectionBase<ProxyRemoteHostSecurity>
    {
    }
}
