/*
 * A typed collection of LoginGateway entries built on ProxyCollectionBase.
 */
namespace Proxy.Entity.Gateway
{
    public class LoginGatewayCollection : ProxyCollectionBase<LoginGateway>
    {

    }
}
