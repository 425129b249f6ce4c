using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Typed collection of UserCategoryData items; adds nothing to its generic base.
    /// </summary>
    public class UserCategoryDataCollection : ProxyCollectionBase<UserCategoryData>
    {

    }

}
