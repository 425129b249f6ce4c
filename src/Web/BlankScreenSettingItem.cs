/*
 * Holds one blank-screen setting as a BlankScreen enum value. From it, the class derives a
 * description and one boolean per mode for display code. The description checks the never mode
 * first, then the always mode, so any other value, including the permit mode, gets the permit
 * text.
 */
using static Proxy.Common.Resources.LocalizeManager;
using System.Runtime;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class BlankScreenSettingItem : HostSettingItemBase
    {
        public BlankScreen Value { get; set; }


        public string BlankScreenDisplay
        {
            get
            {
                // These three texts are literal English strings and do not pass through Localize
                // or BrowserLocale, unlike most sibling captions.
                if (BlankNever)
                    return "Never blank the local screen";
                if (BlankAlways)
                    return "Blank the local screen at system startup";
                return "Permit blanking the local screen, if the Master requests it";
            }
        }
        public bool BlankAlways
        {
            get
            {
                return Value == BlankScreen.BSE_BLANK_ALWAYS;
            }
        }
        public bool BlankNever
        {
            get
            {
                return Value == BlankScreen.BSE_BLANK_NEVER;
            }
        }
        public bool BlankPermit
        {
            get
            {
                return Value == BlankScreen.BSE_BLANK_PERMIT;
            }
        }
    }
}
