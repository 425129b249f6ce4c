/*
 * Holds a WindowAppearance value, a two-entry dropdown list cached on first read, and a localized
 * caption. List entries carry the enum's int value as a string, so a selected item's Value can be
 * parsed back into WindowAppearance. DisplayValue uses the same two caption keys as the list.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;
using System.Runtime;

namespace Proxy.Entity.Web
{
    public class WindowAppearanceSettingItem  : HostSettingItemBase
    {
        /// <summary>
        /// Built on first read with the BrowserLocale current at that time. Changing BrowserLocale
        /// later does not rebuild the list.
        /// </summary>
        private SortListItemCollection _ddlValues = null;

        public WindowAppearance Value { get; set; }

        public SortListItemCollection WindowAppearanceItems
        {
            get
            {
                if (_ddlValues == null)
                {
                    var ddlValues = new SortListItemCollection();
                    // Hidden is listed first, then shown. Each Value is the decimal string of the
                    // enum's int value.
                    ddlValues.Add(new SortListItem() { Text = Localize.LocalizeString("IDS_HIDDEN", BrowserLocale), Value = ((int)WindowAppearance.WAE_NOSHOW).ToString() });
                    ddlValues.Add(new SortListItem() { Text = Localize.LocalizeString("IDS_SHOWN", BrowserLocale), Value = ((int)WindowAppearance.WAE_DEFAULT).ToString() });
                    _ddlValues = ddlValues;
                }
                return _ddlValues;
            }
        }


        public string DisplayValue
        {
            get
            {
                switch (Value)
                {
                    case WindowAppearance.WAE_NOSHOW:
                        return Localize.LocalizeString("IDS_HIDDEN", BrowserLocale);
                    case WindowAppearance.WAE_DEFAULT:
                        return Localize.LocalizeString("IDS_SHOWN", BrowserLocale);
                    // Any value other than WAE_NOSHOW or WAE_DEFAULT yields an empty caption
                    // rather than a localized one.
                    default:
                        return string.Empty;
                }
            }
        }

    }
}
