/*
 * Host setting whose value is a collection of diagnostic entries.
 */
namespace Proxy.Entity.Web
{
	public class HostDiagnoticsItem : HostSettingItemBase
	{
		public DiagnoticsItemCollection Value
		{
			get;
			set;
		}
	}
}
