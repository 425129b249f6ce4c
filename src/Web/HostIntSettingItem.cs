/*
 * Plain integer host setting. The constructor sets name, group and value but leaves BrowserLocale
 * unset, since nothing here localizes.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    public class HostIntSettingItem : HostSettingItemBase
    {
        public HostIntSettingItem(string name, HostSettingGroup group, int value)
        {
            Name = name;
            Group = group;
            Value = value;
        }
        public int Value { get; set; }
    }
}
