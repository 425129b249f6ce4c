namespace Proxy.Entity.Web
{
    /// <summary>
    /// Gateway permission text collection
    /// </summary>
    public class GatewayPermissionTextCollection : ProxyCollectionBase<GatewayPermissionText>
    {
    }
}
