/*
 * Holds a HostAccess mode and exposes one boolean per mode plus a localized caption. The caption
 * checks permit, then lock. Every other value, including HA_TIME, gets the IDC_TIMEZONE caption.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class HostAccessSettingItem : HostSettingItemBase
    {
        public HostAccess Value { get; set; }
        public string HostAccessDisplay
        {
            get
            {
                if (AccessPermit)
                    return Localize.LocalizeString("IDC_PERMIT", BrowserLocale);
                if (AccessLocked)
                    return Localize.LocalizeString("IDC_LOCK", BrowserLocale);
                return Localize.LocalizeString("IDC_TIMEZONE", BrowserLocale);
            }
        }
        /// <summary>
        /// Each boolean is a plain equality test on Value, so at most one of the three is true.
        /// None is true for a value outside these three members.
        /// </summary>
        public bool AccessLocked
        {
            get
            {
                return Value == HostAccess.HA_LOCK;
            }
        }
        public bool AccessPermit
        {
            get
            {
                return Value == HostAccess.HA_PERMIT;
            }
        }

        public bool AccessTime
        {
            get
            {
                return Value == HostAccess.HA_TIME;
            }
        }
    }
}
