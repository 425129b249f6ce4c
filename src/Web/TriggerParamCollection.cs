namespace Proxy.Entity.Web
{
    /// <summary>
    /// Collection of parameters
    /// </summary>
    public class TriggerParamCollection : ProxyCollectionBase<TriggerParam>
    { }
}
