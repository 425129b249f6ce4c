/*
 * Typed collection of active master service rows.
 */
namespace Proxy.Entity.Web
{
	public class ActiveMasterServiceCollection : ProxyCollectionBase<ActiveMasterService>
	{
	}
}
