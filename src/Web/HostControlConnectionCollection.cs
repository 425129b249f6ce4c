using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Typed collection of HostControlConnection items; adds nothing to its generic base.
    /// </summary>
    public class HostControlConnectionCollection : ProxyCollectionBase<HostControlConnection>
    {

    }

}
