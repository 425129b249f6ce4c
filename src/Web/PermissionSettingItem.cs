/*
 * Holds a HostPermission mode with one boolean per mode and a localized caption, plus a duration
 * dropdown list built on first use. The caption checks request, then grant. Every other value,
 * including HPE_NONE_REQUIRED, gets the IDC_NOPERMISSIONREQD caption.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;
using System.Runtime;

namespace Proxy.Entity.Web
{
    public class PermissionSettingItem : HostSettingItemBase
    {
        /// <summary>
        /// Caches the duration list after the first read. The same instance is returned afterwards,
        /// so any changes a caller makes to it persist on this item.
        /// </summary>
        private SortListItemCollection _ddlValues = null;

        public HostPermission Value { get; set; }
        public string HostPermissionDisplay
        {
            get
            {
                if (PermitRequest)
                    return Localize.LocalizeString("IDC_PERMISSIONREQUEST", BrowserLocale);
                if (PermitGrant)
                    return Localize.LocalizeString("IDC_PERMISSIONGRANTED", BrowserLocale);
                return Localize.LocalizeString("IDC_NOPERMISSIONREQD", BrowserLocale);
            }
        }
        public bool PermitGrant
        {
            get
            {
                return Value == HostPermission.HPE_ADMIN_GRANTS;
            }
        }
        public bool PermitNone
        {
            get
            {
                return Value == HostPermission.HPE_NONE_REQUIRED;
            }
        }
        public bool PermitRequest
        {
            get
            {
                return Value == HostPermission.HPE_USER_REQUESTS;
            }
        }

        public SortListItemCollection HostPermissionDurationItems
        {
            get
            {
                if (_ddlValues == null)
                {
                    SortListItemCollection ddlValues = new SortListItemCollection();
                    // Item values are seconds written as strings. Example: "2 minutes" carries
                    // "120", and "15 minutes" carries "900". The texts are fixed English rather
                    // than localized.
                    ddlValues.Add(new SortListItem() { Text = "10 seconds", Value = "10" });
                    ddlValues.Add(new SortListItem() { Text = "30 seconds", Value = "30" });
                    ddlValues.Add(new SortListItem() { Text = "1 minute", Value = "60" });
                    ddlValues.Add(new SortListItem() { Text = "2 minutes", Value = "120" });
                    ddlValues.Add(new SortListItem() { Text = "5 minutes", Value = "300" });
                    ddlValues.Add(new SortListItem() { Text = "15 minutes", Value = "900" });
                    // "Unlimited" is paired with the value "0", so consumers must treat 0
                    // specially rather than as a zero-second duration.
                    ddlValues.Add(new SortListItem() { Text = "Unlimited", Value = "0" });
                    _ddlValues = ddlValues;
                }
                return _ddlValues;
            }
        }
    }
}
