/*
 * Typed list of group list items, with no added members.
 */
namespace Proxy.Entity.Web
{
    public class GroupsListItemCollection : ProxyCollectionBase<GroupsListItem>
    {
    }
}
