/*
 * Decodes a VisualEffectsFlags bit mask into one boolean per visual effect, most with a localized
 * yes/no caption. Each test requires every bit of its mask to be present in Value. VeAeroGlass
 * additionally requires SupportAeroGlass. VeAllEffects and V50_VeAllEffects test whole groups of
 * bits, and VeWallPaper accepts either of two bitmap masks.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class VisualEffectsFlagsSettingItem : HostSettingItemBase
    {
        public VisualEffectsFlags Value { get; set; }
        /// <summary>
        /// Gates VeAeroGlass: when false, VeAeroGlass is false whatever Value holds.
        /// </summary>
        public bool SupportAeroGlass { get; set; }
        public bool V50_VeAllEffects
        {
            get
            {
                // Same as VeAllEffects, except that the aero-glass bits are first removed from
                // VEF_APP_ALL. A value lacking only those bits can therefore still pass.
                return ((int)(Value & (VisualEffectsFlags.VEF_APP_ALL & ~VisualEffectsFlags.VEF_TSAEROGLASS_YES))) == (int)(VisualEffectsFlags.VEF_APP_ALL & ~VisualEffectsFlags.VEF_TSAEROGLASS_YES);
            }
        }

        public bool VeActiveDesktop
        {
            get
            {
                // Tests VEF_DESK_BMP_YES, which VeWallPaper also accepts. Whenever VeActiveDesktop
                // is true, VeWallPaper is true as well.
                return ((int)(Value & VisualEffectsFlags.VEF_DESK_BMP_YES)) == (int)VisualEffectsFlags.VEF_DESK_BMP_YES;
            }
        }
        public string VeActiveDesktopDisplay
        {
            get
            {
                // Every Display property here returns IDS_NO when its boolean is false and IDS_YES
                // otherwise, localized with BrowserLocale.
                if (!VeActiveDesktop)
                {
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                }
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }

        public bool VeAeroGlass
        {
            get
            {
                // The && short-circuits, so the flag bits are tested only when SupportAeroGlass is
                // true.
                return (SupportAeroGlass && ((int)(Value & VisualEffectsFlags.VEF_TSAEROGLASS_YES)) == (int)VisualEffectsFlags.VEF_TSAEROGLASS_YES);
            }
        }
        public string VeAeroGlassDisplay
        {
            get
            {
                if (!VeAeroGlass)
                {
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                }
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }

        public bool VeAllEffects
        {
            get
            {
                // All bits of VEF_APP_ALL must be set. A value with only some of those effects
                // yields false.
                return ((int)(Value & VisualEffectsFlags.VEF_APP_ALL)) == (int)VisualEffectsFlags.VEF_APP_ALL;
            }
        }

        public bool VeFontSmoothing
        {
            get
            {
                return ((int)(Value & VisualEffectsFlags.VEF_FONTSMOOTHING_YES)) == (int)VisualEffectsFlags.VEF_FONTSMOOTHING_YES;
            }
        }
        public string VeFontSmoothingDisplay
        {
            get
            {
                if (!VeFontSmoothing)
                {
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                }
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }
        public bool VeFullDrag
        {
            get
            {
                return ((int)(Value & VisualEffectsFlags.VEF_FULLDRAG_YES)) == (int)VisualEffectsFlags.VEF_FULLDRAG_YES;
            }
        }
        public string VeFullDragDisplay
        {
            get
            {
                if (!VeFullDrag)
                {
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                }
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }
        public bool VeMouseEffects
        {
            get
            {
                return ((int)(Value & VisualEffectsFlags.VEF_MOUSEEFFECTS_YES)) == (int)VisualEffectsFlags.VEF_MOUSEEFFECTS_YES;
            }
        }
        public string VeMouseEffectsDisplay
        {
            get
            {
                if (!VeMouseEffects)
                {
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                }
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }
        public bool VeNone
        {
            get
            {
                // Uses the same all-bits test. If VEF_APP_NONE has no bits set, this is true for
                // every Value.
                return ((int)(Value & VisualEffectsFlags.VEF_APP_NONE)) == (int)VisualEffectsFlags.VEF_APP_NONE;
            }
        }
        public bool VeScreenSaver
        {
            get
            {
                return ((int)(Value & VisualEffectsFlags.VEF_SCREENSAVER_YES)) == (int)VisualEffectsFlags.VEF_SCREENSAVER_YES;
            }
        }
        public string VeScreenSaverDisplay
        {
            get
            {
                if (!VeScreenSaver)
                {
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                }
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }

        public bool VeWallPaper
        {
            get
            {
                // True when either the advanced bitmap mask or the plain bitmap mask is fully
                // present.
                return ((int)(Value & VisualEffectsFlags.VEF_DESK_BMPADV_YES)) == (int)VisualEffectsFlags.VEF_DESK_BMPADV_YES || ((int)(Value & VisualEffectsFlags.VEF_DESK_BMP_YES)) == (int)VisualEffectsFlags.VEF_DESK_BMP_YES;
            }
        }
        public string VeWallPaperDisplay
        {
            get
            {
                if (!VeWallPaper)
                {
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                }
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }
        public bool VeWindowEffects
        {
            get
            {
                // Window effects are driven by VEF_UIEFFECTS_YES.
                return ((int)(Value & VisualEffectsFlags.VEF_UIEFFECTS_YES)) == (int)VisualEffectsFlags.VEF_UIEFFECTS_YES;
            }
        }
        public string VeWindowEffectsDisplay
        {
            get
            {
                if (!VeWindowEffects)
                {
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                }
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }
    }
}
