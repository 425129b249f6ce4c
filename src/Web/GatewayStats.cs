/*
 * Display block of gateway statistics: an optional header, a licensing-mode flag and the item
 * rows.
 */
namespace Proxy.Entity.Web
{
	public class GatewayStats : ProxyWebBase
	{
		#region Properties

		public bool DisplayHeader
		{
			get;
			set;
		}

		public bool IsConcurrentLicenseMode
		{
			get;
			set;
		}

		public string Header
		{
			get;
			set;
		}

		public GatewayStatsItemCollection Items
		{
			get;
			set;
		}

		#endregion Properties
	}
}
