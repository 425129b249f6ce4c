namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class ProxyLicenseEventCollection.
    /// </summary>
    public class ProxyLicenseEventCollection : ProxyCollectionBase<ProxyLicenseEvent>
    {

    }
}
