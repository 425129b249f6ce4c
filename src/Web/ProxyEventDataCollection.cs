/*
 * Typed collection of session event rows.
 */
namespace Proxy.Entity.Web
{
	public class ProxyEventDataCollection : ProxyCollectionBase<ProxyEventData>
	{
	}
}
