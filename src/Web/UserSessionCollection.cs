using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Typed collection of UserSession items; adds nothing to its generic base.
    /// </summary>
    public class UserSessionCollection : ProxyCollectionBase<UserSession>
    {

    }

}
