/*
 * Typed collection of host security entries.
 */
namespace Proxy.Entity.Web
{
	public class ProxyHostSecurityCollection : ProxyCollectionBase<ProxyHostSecurity>
	{
	}
}
