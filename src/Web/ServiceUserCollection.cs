using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Typed collection of ServiceUser items; adds nothing to its generic base.
    /// </summary>
    public class ServiceUserCollection : ProxyCollectionBase<ServiceUser>
    {


    }

}
