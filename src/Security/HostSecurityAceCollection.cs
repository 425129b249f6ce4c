/*
 * A typed collection of HostSecurityAce entries built on ProxyCollectionBase.
 */
namespace Proxy.Entity.Security {
    public class HostSecurityAceCollection : ProxyCollectionBase<HostSecurityAce>
    {
    }
}
