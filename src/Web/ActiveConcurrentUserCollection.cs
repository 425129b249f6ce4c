namespace Proxy.Entity.Web
{
    /// <summary>
    /// Active Concurrent User Collection object
    /// </summary>
    public class ActiveConcurrentUserCollection : ProxyCollectionBase<ActiveConcurrentUser>
    { }
}
