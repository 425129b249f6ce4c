/*
 * Typed collection of active host service rows.
 */
namespace Proxy.Entity.Web
{
	public class ActiveHostServiceCollection : ProxyCollectionBase<ActiveHostService>
	{
	}
}
