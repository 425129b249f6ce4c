/*
 * Typed collection of connection rows.
 */
namespace Proxy.Entity.Web
{
	public class ProxyConnectionDataCollection : ProxyCollectionBase<ProxyConnectionData>
	{
	}
}
