/*
 * Security entry carrying the highest access levels for gateway data, settings and operations.
 */
namespace Proxy.Entity.Web
{
	public class GatewayAccessPermission : ProxySecurity
	{
		#region Properties

		public int DataMaxAccess
		{
			get;
			set;
		}

		public int SettingMaxAccess
		{
			get;
			set;
		}

		public int OperationMaxAccess
		{
			get;
			set;
		}

		#endregion Properties
	}
}
