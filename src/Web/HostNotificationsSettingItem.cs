/*
 * Stores notification options as an int bit mask and decodes three flags from it. Each flag has a
 * boolean and a localized yes/no caption.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;
using System.Runtime;

namespace Proxy.Entity.Web
{
    public class HostNotificationsSettingItem : HostSettingItemBase
    {
        public int Value { get; set; }
        public bool ConnectDisconnect
        {
            get
            {
                // A flag counts as set only when every one of its bits is present in Value, so a
                // multi-bit flag needs all of its bits. ConnectDisconnect is driven by the
                // NF_TOOLTIP bit.
                return (Value & (int)HostNotificationFlags.NF_TOOLTIP) == (int)HostNotificationFlags.NF_TOOLTIP;
            }
        }
        public string ConnectDisconnectDisplay
        {
            get
            {
                // Each Display property returns IDS_NO when its boolean is false and IDS_YES
                // otherwise, localized with BrowserLocale.
                if (!ConnectDisconnect)
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }

        public bool FileTransferOperations
        {
            get
            {
                // FileTransferOperations is driven by NF_TOASTER, using the same all-bits test.
                return (Value & (int)HostNotificationFlags.NF_TOASTER) == (int)HostNotificationFlags.NF_TOASTER;
            }
        }
        public string FileTransferOperationsDisplay
        {
            get
            {
                if (!FileTransferOperations)
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }

        public bool ShowActiveUsersAtConnect
        {
            get
            {
                // ShowActiveUsersAtConnect is driven by NF_SHOW_ACTIVE, using the same all-bits
                // test.
                return (Value & (int)HostNotificationFlags.NF_SHOW_ACTIVE) == (int)HostNotificationFlags.NF_SHOW_ACTIVE;
            }
        }
        public string ShowActiveUsersAtConnectDisplay
        {
            get
            {
                if (!ShowActiveUsersAtConnect)
                    return Localize.LocalizeString("IDS_NO", BrowserLocale);
                return Localize.LocalizeString("IDS_YES", BrowserLocale);
            }
        }
    }
}
