/*
 * Typed collection of ADSearchResult items; adds nothing to its generic base.
 */
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class ADSearchResultCollection : ProxyCollectionBase<ADSearchResult>
    {

    }

}
