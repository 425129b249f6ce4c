namespace Proxy.Entity.Web
{
    /// <summary>
    /// Collection of Accounts with extended properties
    /// </summary>
    public class GatewayAccountCollection : ProxyCollectionBase<GatewayAccount>
    {
    }
}
