namespace Proxy.Entity.Web
{
    /// <summary>
    /// Hosted Subscription GW Collection object 
    /// </summary>
    public class HostedSubscriptionCollection : ProxyCollectionBase<HostedSubscription>
    { }
}
