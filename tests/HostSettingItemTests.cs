/*
 * Tests of single host-setting items. They cover the yes/no display of a bool under any locale,
 * the text shown for enum choices, and the reading of flag values bit by bit, where some bits also
 * depend on what the host allows or supports. They also cover the cipher list built from a
 * supported code string and a preferred one, setting and reading back a secure string, and which
 * image types are offered.
 */
using System.Linq;
using Proxy.Common.Enums;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class HostSettingItemTests
    {
        [Fact]
        public void BoolItemShowsEnglishYesAndNoForAnyLocale()
        {
            // The display stays English even for a locale string that is not a real culture, and
            // setting such a locale raises no error.
            var item = new HostBoolSettingItem("Beep", HostSettingGroup.General, true, "en-US");
            Assert.Equal("Yes", item.DisplayValue);
            item.Value = false;
            Assert.Equal("No", item.DisplayValue);
            item.BrowserLocale = "xx-not-a-locale";
            Assert.Equal("No", item.DisplayValue);
        }

        [Fact]
        public void ChoiceItemsShowTheTextOfTheirValue()
        {
            // Each choice item maps its enum value to fixed text.
            Assert.Equal("Permitted", new HostAccessSettingItem { Value = HostAccess.HA_PERMIT }.HostAccessDisplay);
            Assert.Equal("Locked", new HostAccessSettingItem { Value = HostAccess.HA_LOCK }.HostAccessDisplay);
            Assert.Equal("By time of day", new HostAccessSettingItem { Value = HostAccess.HA_TIME }.HostAccessDisplay);

            Assert.Equal("The user requests permission", new PermissionSettingItem { Value = HostPermission.Request }.HostPermissionDisplay);
            Assert.Equal("The administrator grants permission", new PermissionSettingItem { Value = HostPermission.HPE_ADMIN_GRANTS }.HostPermissionDisplay);
            Assert.Equal("No permission required", new PermissionSettingItem { Value = HostPermission.None }.HostPermissionDisplay);

            Assert.Equal("Never", new SuppressKeysSettingItem { Value = SuppressKeys.SKE_SUPPRESS_NEVER }.SuppressKeysDisplay);
            Assert.Equal("When permitted", new SuppressKeysSettingItem { Value = SuppressKeys.SKE_SUPPRESS_PERMIT }.SuppressKeysDisplay);
            Assert.Equal("Always", new ManageVisualEffectsSettingItem { Value = ManageVisualEffectsMode.MVE_ALWAYS }.ManageVisualEffectsModeDisplay);
            Assert.Equal("When permitted", new ManageVisualEffectsSettingItem { Value = ManageVisualEffectsMode.MVE_PERMIT }.ManageVisualEffectsModeDisplay);
            Assert.Equal("Never blank the local screen", new BlankScreenSettingItem { Value = BlankScreen.BSE_BLANK_NEVER }.BlankScreenDisplay);
            Assert.Equal("Blank the local screen at system startup", new BlankScreenSettingItem { Value = BlankScreen.BSE_BLANK_ALWAYS }.BlankScreenDisplay);

            // The items list each value with its text in enum order, and a value outside the enum
            // (7 here) shows as empty text.
            var appearance = new WindowAppearanceSettingItem { Value = WindowAppearance.WAE_NOSHOW };
            Assert.Equal("Hidden", appearance.DisplayValue);
            Assert.Equal(new[] { "0:Hidden", "1:Shown" }, appearance.WindowAppearanceItems.Select(i => i.Value + ":" + i.Text));
            appearance.Value = (WindowAppearance)7;
            Assert.Equal(string.Empty, appearance.DisplayValue);

            // RAP_USE_MASTER_CONNECT makes "same as connect" true and "different" false.
            var adminPassword = new RequireAdminPaswordSettingItem { Value = RequiredAdminPassword.RAP_USE_MASTER_CONNECT };
            Assert.True(adminPassword.RequireSameAsConnect);
            Assert.False(adminPassword.RequireDifferent);
        }

        [Fact]
        public void FlagItemsReadEachBit()
        {
            // Value is a plain int carrying only the toaster and show-active bits. The test
            // expects the toaster bit to switch on the file transfer row and leaves
            // connect/disconnect off.
            var notifications = new HostNotificationsSettingItem { Value = (int)(HostNotificationFlags.NF_TOASTER | HostNotificationFlags.NF_SHOW_ACTIVE) };
            Assert.Equal("No", notifications.ConnectDisconnectDisplay);
            Assert.Equal("Yes", notifications.FileTransferOperationsDisplay);
            Assert.Equal("Yes", notifications.ShowActiveUsersAtConnectDisplay);

            // A service shows Yes only when it is both enabled in Value and allowed by the host.
            // Chat is enabled but not allowed, and FileTransfer is allowed but not enabled, so
            // both show No.
            var services = new HostServicesEnabledItem
            {
                Value = HostServicesEnabled.InputControl | HostServicesEnabled.ClipboardTransfer | HostServicesEnabled.Chat,
                HostServiesAllowed = HostServicesEnabled.Input | HostServicesEnabled.Clipboard | HostServicesEnabled.FileTransfer
            };
            Assert.Equal("Yes", services.ServicesEnabledInputControlDisplay);
            Assert.Equal("Yes", services.ServicesEnabledClipboardTransferDisplay);
            Assert.Equal("No", services.ServicesEnabledFileTransferDisplay);
            Assert.Equal("No", services.ServicesEnabledChatDisplay);

            // The aero glass bit is set, but it shows No until SupportAeroGlass is true.
            var effects = new VisualEffectsFlagsSettingItem { Value = VisualEffectsFlags.VEF_DESK_BMPADV_YES | VisualEffectsFlags.VEF_TSAEROGLASS_YES };
            Assert.Equal("Yes", effects.VeWallPaperDisplay);
            Assert.Equal("No", effects.VeAeroGlassDisplay);
            effects.SupportAeroGlass = true;
            Assert.Equal("Yes", effects.VeAeroGlassDisplay);
            Assert.Equal("No", effects.VeFontSmoothingDisplay);
            // With every application effect except aero glass set, the V50 check counts this as
            // all effects and the newer check does not.
            effects.Value = VisualEffectsFlags.VEF_APP_ALL & ~VisualEffectsFlags.VEF_TSAEROGLASS_YES;
            Assert.True(effects.V50_VeAllEffects);
            Assert.False(effects.VeAllEffects);
        }

        [Fact]
        public void EncryptionListsPreferredCiphersThenTheOtherSupportedOnes()
        {
            // The supported string "A4A2R2  " splits into two-character codes, the last one being
            // two spaces for None. The preferred codes "R2A4" are listed under the Enabled header
            // in preference order, then the remaining supported codes under Disabled in their
            // supported order.
            var encryption = new EncryptionSettingItem("UseEncryption", HostSettingGroup.Network, true, "A4A2R2  ", "R2A4", "en-US");

            Assert.Equal("Yes", encryption.DisplayValue);
            Assert.Equal(HostSettingGroup.Network, encryption.Group);
            Assert.Equal(new[] { "A4", "A2", "R2", "  " }, encryption.SupportedCiphersList);
            Assert.Equal(
                new[] { "EN:----- Enabled -----", "R2:RC4 128-bit", "A4:AES 256-bit", "DS:----- Disabled -----", "A2:AES 128-bit", "  :None" },
                encryption.CipherConnectionList.Select(c => c.EncCode + ":" + c.EncDescription));
        }

        [Fact]
        public void SecureStringGivesBackTheValueSet()
        {
            // ValueSet is false until SetValue is called, and the value then reads back unchanged,
            // semicolon included.
            var password = new HostSecureStringSettingItem("SimplePassword", HostSettingGroup.Security);
            Assert.False(password.ValueSet);
            password.SetValue("s3cret;");
            Assert.True(password.ValueSet);
            Assert.Equal("s3cret;", password.Value);
        }

        [Fact]
        public void ProfileImageTypesOfferHextileOnlyWhereSupported()
        {
            var profile = new HostProfileSettingItem { BrowserLocale = "en-US" };
            // Hextile (4) is offered, ahead of JPEG, only when the argument is true, while JPEG
            // (1) is always offered.
            Assert.Equal(new[] { "4:Hextile", "1:JPEG" }, profile.ImageTypeItems(true).Select(i => i.Value + ":" + i.Text));
            Assert.Equal(new[] { "1:JPEG" }, profile.ImageTypeItems(false).Select(i => i.Value + ":" + i.Text));
        }
    }
}
