/*
 * Typed collection of DiagnoticsItem entries, with all behavior inherited from
 * ProxyCollectionBase.
 */
using Proxy.Entity.Common;

namespace Proxy.Entity.Web
{
	public class DiagnoticsItemCollection : ProxyCollectionBase<DiagnoticsItem>
	{
	}
}
