/*
 * Setting item whose value is a whole HostProtocolDescriptor. It adds nothing beyond the base
 * fields.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    public class HostProtocolSettingItem : HostSettingItemBase
    {
        public HostProtocolDescriptor Value { get; set; }
    }
}
