/*
 * A typed collection of SettingItem rows built on ProxyCollectionBase.
 */
namespace Proxy.Entity.Gateway
{
    public class SettingItemCollection : ProxyCollectionBase<SettingItem>
    {
    }
}
