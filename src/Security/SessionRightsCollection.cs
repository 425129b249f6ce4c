/*
 * A typed collection of SessionRights entries built on ProxyCollectionBase.
 */
namespace Proxy.Entity.Security{
    public class SessionRightsCollection : ProxyCollectionBase<SessionRights>{
    }
}
