namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class ProxyLicenseKeyCollection.
    /// </summary>
    public class ProxyLicenseKeyCollection : ProxyCollectionBase<ProxyLicenseKey>
    {
    }
}
