/*
 * Checks individual setting items. It covers truncation and HTML encoding of string values,
 * setting and reading back a secure string, and the flags and display texts of the enum-backed
 * mode items. It also covers splitting of the extension tag and listing of the enabled host
 * services.
 */
using System.Linq;
using Proxy.Common.Enums;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class GatewaySettingItemTests
    {
        [Fact]
        public void StringValueIsCutToTheMaximumLengthAndEncoded()
        {
            var item = new StringSettingItem("Message", SettingGroup.WebSettings, "Welcome <all>");
            // At full length nothing is cut. At 7 the text keeps 4 characters plus "...", so the
            // total stays 7.
            Assert.Equal("Welcome <all>", item.ValueMaxLen(13));
            Assert.Equal("Welc...", item.ValueMaxLen(7));
            // When the limit is too small for the ellipsis, 3 here, the text is simply cut, and 0
            // yields an empty string.
            Assert.Equal("Wel", item.ValueMaxLen(3));
            Assert.Equal(string.Empty, item.ValueMaxLen(0));
            Assert.Equal("Welcome &lt;all&gt;", item.EncodedValue);
        }

        [Fact]
        public void SecureStringGivesBackTheValueSet()
        {
            var password = new SecureStringSettingItem("SMTPUserPassword", SettingGroup.General);
            // ValueSet stays false until SetValue is called.
            Assert.False(password.ValueSet);
            password.SetValue("p@ss word");
            Assert.True(password.ValueSet);
            Assert.Equal("p@ss word", password.Value);
        }

        [Fact]
        public void ModeItemsReadTheirValue()
        {
            // Each HostManagement value drives only its own flag.
            var hosts = new HostManagementSettingItem { Value = HostManagement.AutoMoveHosts };
            var users = new HostManagementSettingItem { Value = HostManagement.AutoMoveUser };
            Assert.True(hosts.AutoMoveHosts);
            Assert.False(hosts.AutoMoveUsers);
            Assert.False(users.AutoMoveHosts);
            Assert.True(users.AutoMoveUsers);

            Assert.Equal("File", new HODFileDeliveryModeSettingItem { Value = HODFileDeliveryMode.File }.DisplayValue);
            Assert.Equal("None", new HostPermissionSettingItem { Value = HostPermission.None }.DisplayValue);
            // Request displays as Requested rather than as the member name.
            Assert.Equal("Requested", new HostPermissionSettingItem { Value = HostPermission.Request }.DisplayValue);
            Assert.Equal("Ask the user", new HodContextModeSettingItem { Value = HodContextMode.AskUser }.DisplayValue);
            Assert.Equal("Keep user sessions", new HodContextModeSettingItem { Value = HodContextMode.PersistUserSessions }.DisplayValue);

            var rollover = new AuditFileRolloverSettingItem { Value = AuditFileRollover.Weekly };
            Assert.Equal("Weekly", rollover.DisplayValue);
            // The rollover choices pair each numeric value with its text, in value order.
            Assert.Equal(new[] { "0:Every minute", "1:Daily", "2:Weekly" }, rollover.AuditRolloverItems.Select(i => i.Value + ":" + i.Text));
            rollover.Value = (AuditFileRollover)9;
            // A value outside the enum has no text and displays as empty.
            Assert.Equal(string.Empty, rollover.DisplayValue);

            var apps = new OnDemandAppsUrlSettingItem { Value = OnDemandAppsMode.Custom };
            Assert.True(apps.IsOnDemandAppsCustom);
            Assert.False(apps.IsOnDemandAppsWebConsole);
            // The OEM-hosted value is exposed as the plain integer of its enum member.
            Assert.Equal((int)OnDemandAppsMode.OEMHostedOnDemandApps, apps.OnDemandAppsOEMHostedValue);
        }

        [Fact]
        public void ExtensionTagIsSplitAtTheFirstEqualsSign()
        {
            // Only the first '=' splits the tag, so any later ones stay in the value.
            var tag = new HodExtensionTagSettingItem { Value = "Filter=a=b" };
            Assert.Equal("Filter", tag.TagName);
            Assert.Equal("a=b", tag.TagValue);
            // Without an '=', the whole string is the name and the value is empty.
            tag.Value = "NoValue";
            Assert.Equal("NoValue", tag.TagName);
            Assert.Equal(string.Empty, tag.TagValue);
        }

        [Fact]
        public void HostServicesListNamesEachEnabledService()
        {
            var services = new HostServicesEnabledSettingItem
            {
                Value = HostServicesEnabled.FileTransfer | HostServicesEnabled.ClipboardTransfer | HostServicesEnabled.RemoteManagement | HostServicesEnabled.RemotePrinting
            };
            // Set flags are listed with commas in a fixed order; InputControl is unset here.
            Assert.Equal("File transfer, Clipboard transfer, Remote management, Remote printing", services.DisplayValue);
            Assert.False(services.InputControl);
            Assert.True(services.RemotePrinting);
            // Having no flags set yields an empty list.
            services.Value = 0;
            Assert.Equal(string.Empty, services.DisplayValue);
        }
    }
}
