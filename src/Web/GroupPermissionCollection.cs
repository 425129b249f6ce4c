namespace Proxy.Entity.Web
{
    /// <summary>
    /// GroupPermissionCollection
    /// </summary>
    public class GroupPermissionCollection : ProxyCollectionBase<GroupPermissionText>
    {        
        
    }
}
