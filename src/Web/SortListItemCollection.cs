using Proxy.Common.Enums;


namespace Proxy.Entity.Web
{
    /// <summary>
    /// Typed collection of SortListItem entries; adds nothing to its generic base.
    /// </summary>
    public class SortListItemCollection : ProxyCollectionBase<SortListItem>
    {

    }

}
