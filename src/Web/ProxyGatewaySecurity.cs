/*
 * Security entry for gateway access, holding typed rights objects for data, settings and
 * operations, their display text and flags for viewing each set.
 */
using Proxy.Entity.Security;

namespace Proxy.Entity.Web
{
	public class ProxyGatewaySecurity : ProxySecurity
	{
		#region Properties

		public string UniqueId
		{
			get
			{
				// bool.ToString gives False, so AccountId 42 yields False|42. The first part is
				// fixed and is never True.
				return string.Format("{0}|{1}",
										false.ToString(),
										AccountId);
			}
		}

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

		public GatewayDataRights DataRights
		{
			get;
			set;
		}

		public GatewaySettingsRights SettingsRights
		{
			get;
			set;
		}

		public GatewayOperationRights OperationRights
		{
			get;
			set;
		}

		// Permissions
		public bool ViewDataPermissions
		{
			get;
			set;
		}

		public bool ViewSettingsPermissions
		{
			get;
			set;
		}

		public bool ViewOperationPermissions
		{
			get;
			set;
		}

		#endregion Properties
	}
}
