namespace Proxy.Entity.Web
{
    /// <summary>
    /// Collection of AutoRec Permissions
    /// </summary>
    public class AutoRecPermissionTextCollection : ProxyCollectionBase<AutoRecPermissionText>
    {
    }
}
