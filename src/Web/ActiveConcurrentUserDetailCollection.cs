namespace Proxy.Entity.Web
{
    /// <summary>
    /// Active Concurrent User Detail Collection object
    /// </summary>
    public class ActiveConcurrentUserDetailCollection : ProxyCollectionBase<ActiveConcurrentUserDetail>
    { }
}
