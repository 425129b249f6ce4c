namespace Proxy.Entity.Web
{
    /// <summary>
    /// Collection of action descriptors
    /// </summary>
    public class TriggerActionDescriptorCollection : ProxyCollectionBase<TriggerActionDescriptor>
    { }
}
