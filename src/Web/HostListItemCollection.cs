using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Typed collection of HostListItem entries; adds nothing to its generic base.
    /// </summary>
    public class HostListItemCollection : ProxyCollectionBase<HostListItem>
    {
    }

}
