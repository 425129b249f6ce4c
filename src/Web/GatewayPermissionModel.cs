/*
 * Plain model holding the display text of gateway data, settings and operation rights.
 */
namespace Proxy.Entity.Web
{
	public class GatewayPermissionModel
	{
		#region Properties

		public string DataRightsDisplay
		{
			get;
			set;
		}

		public string SettingRightsDisplay
		{
			get;
			set;
		}

		public string OperationRightsDisplay
		{
			get;
			set;
		}

		#endregion Properties
	}
}
