using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// A collection of MenuLink objects (only menu rendering).  Used as a property in MenuLink to build the menu...
    /// </summary>
    public class MenuLinkCollection : ProxyCollectionBase<MenuLink>
    {

    }

}
