using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Typed collection of ProxyAccount records; adds no members to its base.
    /// </summary>
    public class ProxyAccountCollection : ProxyCollectionBase<ProxyAccount>
    {


    }

}
