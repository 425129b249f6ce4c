/*
 * Typed collection of group security entries.
 */
namespace Proxy.Entity.Web
{
	public class ProxyGroupSecurityCollection : ProxyCollectionBase<ProxyGroupSecurity>
	{
	}
}
