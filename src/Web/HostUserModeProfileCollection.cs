/*
 * Typed collection of HostUserModeProfile items. The class body is empty, so all behaviour comes
 * from ProxyCollectionBase.
 */
namespace Proxy.Entity.Web
{
    public class HostUserModeProfileCollection : ProxyCollectionBase<HostUserModeProfile>
    {

    }
}
