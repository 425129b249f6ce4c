namespace Proxy.Entity.Web
{
    /// <summary>
    /// Proxy TSUsers Security Collection
    /// </summary>
    public class ProxyTSUsersSecurityCollection : ProxyCollectionBase<ProxyTSUsersSecurity>
    { }
}
