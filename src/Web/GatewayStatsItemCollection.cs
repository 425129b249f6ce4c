namespace Proxy.Entity.Web
{
    /// <summary>
    /// GatewayStatsItemCollection
    /// </summary>
    public class GatewayStatsItemCollection : ProxyCollectionBase<GatewayStatsItem>
    {
    }
}
