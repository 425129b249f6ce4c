using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// The collection of dashboard host objects (the hosts that a user has permissions to see...)
    /// </summary>
    public class DashboardUserHostCollection : ProxyCollectionBase<DashboardUserHost>
    {

    }

}
