/*
 * Holds a ManageVisualEffectsMode value and exposes one boolean per mode along with a localized
 * caption. The caption checks permit, then always. Every other value, including MVE_NEVER, gets
 * the IDC_MANAGE_NEVER caption.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;
using System.Runtime;

namespace Proxy.Entity.Web
{
    public class ManageVisualEffectsSettingItem : HostSettingItemBase
    {
        public ManageVisualEffectsMode Value { get; set; }
        public string ManageVisualEffectsModeDisplay
        {
            get
            {
                if (ManagePermit)
                    return Localize.LocalizeString("IDC_MANAGE_PERMIT", BrowserLocale);
                if (ManageAlways)
                    return Localize.LocalizeString("IDC_MANAGE_ALWAYS", BrowserLocale);
                return Localize.LocalizeString("IDC_MANAGE_NEVER", BrowserLocale);
            }
        }
        /// <summary>
        /// Each boolean is a plain equality test on Value, so at most one is true. ManageNever is
        /// not consulted by the caption.
        /// </summary>
        public bool ManageAlways
        {
            get
            {
                return Value == ManageVisualEffectsMode.MVE_ALWAYS;
            }
        }
        public bool ManageNever
        {
            get
            {
                return Value == ManageVisualEffectsMode.MVE_NEVER;
            }
        }
        public bool ManagePermit
        {
            get
            {
                return Value == ManageVisualEffectsMode.MVE_PERMIT;
            }
        }
    }
}
