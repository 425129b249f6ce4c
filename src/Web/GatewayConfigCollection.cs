/*
 * Typed collection of GatewayConfig entries; all behavior comes from ProxyCollectionBase.
 */
using Proxy.Entity.Common;

namespace Proxy.Entity.Web
{
	public class GatewayConfigCollection : ProxyCollectionBase<GatewayConfig>
	{
	}
}
