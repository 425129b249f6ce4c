/*
 * Boolean host setting. The constructor fills name, group, value and locale, and DisplayValue
 * turns the value into localized yes or no text.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    public class HostBoolSettingItem : HostSettingItemBase
    {
        /// <summary>
        /// The locale is required here because DisplayValue localizes through BrowserLocale.
        /// </summary>
        public HostBoolSettingItem(string name, HostSettingGroup group, bool value, string locale)
        {
            Name = name;
            Group = group;
            Value = value;
            BrowserLocale = locale;
        }

        public bool Value { get; set; }
        public string DisplayValue
        {
            get
            {
                if (!Value)
                {
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                }
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }
    }
}
