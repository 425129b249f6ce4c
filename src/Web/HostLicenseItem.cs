/*
 * Host setting that wraps a single HostLicense value.
 */
namespace Proxy.Entity.Web
{
	public class HostLicenseItem : HostSettingItemBase
	{
		public HostLicense Value
		{
			get;
			set;
		}
	}
}
