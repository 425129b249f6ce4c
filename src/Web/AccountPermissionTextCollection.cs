namespace Proxy.Entity.Web
{
    /// <summary>
    /// Collection of Tunnel Permissions
    /// </summary>
    public class AccountPermissionTextCollection : ProxyCollectionBase<AccountPermissionText>
    {
    }
}
