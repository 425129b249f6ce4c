/*
 * Host setting whose value is a named-value collection of extension tags.
 */
using Proxy.Entity.Common;

namespace Proxy.Entity.Web
{
	public class ExtensionTagsItem : HostSettingItemBase
	{
		public ProxyNamedValueCollection Value
		{
			get;
			set;
		}
	}
}
