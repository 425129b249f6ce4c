/*
 * Typed list of detail display items, with no added members.
 */
namespace Proxy.Entity.Web
{
    public class DetailDisplayItemCollection : ProxyCollectionBase<DetailDisplayItem>
    {
    }
}
