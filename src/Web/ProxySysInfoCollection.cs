namespace Proxy.Entity.Web
{
    /// <summary>
    /// Proxy System Information Collection object 
    /// </summary>
    public class ProxySysInfoCollection : ProxyCollectionBase<ProxySysInfo>
    { }
}
