namespace Proxy.Entity.Web
{
    /// <summary>
    /// HostPermissionCollection
    /// </summary>
    public class HostPermissionCollection : ProxyCollectionBase<HostPermissionText>
    {        
        
    }
}
