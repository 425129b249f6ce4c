/*
 * Holds a SuppressKeys value and exposes one boolean per mode along with a localized caption. The
 * caption checks never, then always. Every other value, including SKE_SUPPRESS_PERMIT, gets the
 * IDC_SUPPRESS_ENABLED caption.
 */
using static Proxy.Common.Resources.LocalizeManager;
using System.Runtime;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class SuppressKeysSettingItem : HostSettingItemBase
    {
        public SuppressKeys Value { get; set; }


        public string SuppressKeysDisplay
        {
            get
            {
                if (SuppressNever)
                    return Localize.LocalizeString("IDC_SUPPRESS_NEVER", BrowserLocale);
                if (SuppressAlways)
                    return Localize.LocalizeString("IDC_SUPPRESS_ALWAYS", BrowserLocale);
                return Localize.LocalizeString("IDC_SUPPRESS_ENABLED", BrowserLocale);
            }
        }
        /// <summary>
        /// Each boolean is a plain equality test on Value, so at most one is true. SuppressPermit
        /// is not consulted by the caption.
        /// </summary>
        public bool SuppressAlways
        {
            get
            {
                return Value == SuppressKeys.SKE_SUPPRESS_ALWAYS;
            }
        }
        public bool SuppressNever
        {
            get
            {
                return Value == SuppressKeys.SKE_SUPPRESS_NEVER;
            }
        }
        public bool SuppressPermit
        {
            get
            {
                return Value == SuppressKeys.SKE_SUPPRESS_PERMIT;
            }
        }
    }
}
