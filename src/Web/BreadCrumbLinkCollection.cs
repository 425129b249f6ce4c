/*
 * Typed collection of BreadCrumbLink items; adds nothing to its generic base.
 */
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class BreadCrumbLinkCollection : ProxyCollectionBase<BreadCrumbLink>
    {

    }

}
