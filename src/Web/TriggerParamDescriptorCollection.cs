namespace Proxy.Entity.Web
{
    /// <summary>
    /// Collection of trigger parameters 
    /// </summary>
    public class TriggerParamDescriptorCollection : ProxyCollectionBase<TriggerParamDescriptor>
    { }
}
