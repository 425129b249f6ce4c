/*
 * Tests of how HostSetting groups its items for display according to permissions and host state.
 * An unlicensed host shows only the License and Information groups, and the License group follows
 * the read, write and editable permissions. Transient and template hosts change or hide rows, and
 * the grouped result is cached until ClearDisplay. Protocol choices follow the host's support
 * flags.
 */
using System.Linq;
using Proxy.Common.Enums;
using Proxy.Entity.Gateway;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class HostSettingTests
    {
        /// <summary>
        /// Only the version and license items are set, so the tests see just the License and
        /// Information groups. A null keys argument becomes an empty key collection.
        /// </summary>
        private static HostSetting UnlicensedHost(ProxyHostPermission permission, ProxyLicenseKeyCollection keys = null)
        {
            return new HostSetting("en-US", permission, "yyyy-MM-dd HH:mm", "HH:mm")
            {
                HostVersion = new HostStringSettingItem("HostVersion", HostSettingGroup.Information, "9.1.0"),
                HostLicenses = new HostLicenseItem { Value = new HostLicense { LicenseKeys = keys ?? new ProxyLicenseKeyCollection() } }
            };
        }

        [Fact]
        public void UnlicensedHostShowsOnlyLicenseAndInformation()
        {
            var permission = new ProxyHostPermission { HostsettingsRead = true, HostadminReadHostStatus = true, HostsettingsReadLicenses = true };
            var host = UnlicensedHost(permission);

            var groups = host.DisplaySettings;

            // The groups come back keyed in display order, with License before Information.
            Assert.Equal(new[] { HostSettingGroup.License, HostSettingGroup.Information }, groups.Keys.ToArray());
            // With no keys and no write permission, License holds a single "Add License..." row
            // that cannot be edited.
            SettingItem license = groups[HostSettingGroup.License].Single();
            Assert.Equal("Add License...", license.Text);
            Assert.False(license.EditPermission);
            SettingItem version = groups[HostSettingGroup.Information].Single();
            Assert.Equal("Host Service version", version.Description);
            Assert.Equal("9.1.0", version.SettingValue);
            Assert.Equal("Information", version.GroupName);
            // Information rows carry a null EditPermission, which a settings row renders without
            // an edit button.
            Assert.Null(version.EditPermission);
        }

        [Fact]
        public void LicenseGroupListsKeysAndFollowsItsPermissions()
        {
            var keys = new ProxyLicenseKeyCollection { new ProxyLicenseKey { Description = "Host licence", ProxyKey = "KEY-1" } };
            // Write permission alone leaves the keys read-only, and LicensesEditable is needed as
            // well to make them editable. Without the license read permission the group is left
            // out entirely.
            var readOnly = UnlicensedHost(new ProxyHostPermission { HostsettingsReadLicenses = true, HostsettingsWriteLicenses = true }, keys);
            var editable = UnlicensedHost(new ProxyHostPermission { HostsettingsReadLicenses = true, HostsettingsWriteLicenses = true, LicensesEditable = true }, keys);
            var hidden = UnlicensedHost(new ProxyHostPermission());

            SettingItem key = readOnly.DisplaySettings[HostSettingGroup.License].Single();
            Assert.Equal("Host licence", key.Description);
            Assert.Equal("KEY-1", key.SettingValue);
            Assert.False(key.EditPermission);
            Assert.True(editable.DisplaySettings[HostSettingGroup.License].Single().EditPermission);
            Assert.False(hidden.DisplaySettings.ContainsKey(HostSettingGroup.License));
        }

        [Fact]
        public void TransientTrialAndTemplateHostsChangeTheInformationRows()
        {
            var permission = new ProxyHostPermission { HostsettingsReadLicenses = true };
            var transient = UnlicensedHost(permission);
            // Transience 2 relabels the version row as Host on Demand and drops the License group
            // even though license read is granted. The trial text becomes the second Information
            // row.
            transient.Transience = 2;
            transient.HostLicenses.Value.IsTrialLicense = true;
            transient.HostLicenses.Value.TrialInfo = "Trial ends soon";
            var template = UnlicensedHost(permission);
            // Template mode hides every group.
            template.IsTSTemplateMode = true;

            Assert.Equal(new[] { HostSettingGroup.Information }, transient.DisplaySettings.Keys.ToArray());
            var rows = transient.DisplaySettings[HostSettingGroup.Information];
            Assert.Equal("Host on Demand version", rows[0].Description);
            Assert.Equal("Trial ends soon", rows[1].SettingValue);
            Assert.Empty(template.DisplaySettings);
        }

        [Fact]
        public void ClearDisplayRebuildsTheGroups()
        {
            var host = UnlicensedHost(new ProxyHostPermission());
            Assert.Equal("9.1.0", host.DisplaySettings[HostSettingGroup.Information].Single().SettingValue);

            // DisplaySettings is cached, so changing the version has no effect until ClearDisplay
            // forces a rebuild.
            host.HostVersion.Value = "9.2.0";
            Assert.Equal("9.1.0", host.DisplaySettings[HostSettingGroup.Information].Single().SettingValue);
            host.ClearDisplay();
            Assert.Equal("9.2.0", host.DisplaySettings[HostSettingGroup.Information].Single().SettingValue);
        }

        [Fact]
        public void ProtocolItemsFollowTheHostSupport()
        {
            // Without support flags the values start with IPX and IP. With the drop-IPX and no-UDP
            // flags those two are gone, and the WebSocket protocols WS and WSS are added after
            // SSL.
            var legacy = new HostSetting("en-US", new ProxyHostPermission(), null, null);
            var modern = new HostSetting("en-US", new ProxyHostPermission { SupportDropProtocolIPX = true, SupportNoUDP = true, SupportWebSocketProtocols = true }, null, null);

            Assert.Equal(new[] { "IPX", "IP", "TCP", "SSL" }, legacy.ProtocolItems.Select(i => i.Value));
            Assert.Equal(new[] { "TCP/IP", "SSL", "WS", "WSS" }, modern.ProtocolItems.Select(i => i.Text));
        }
    }
}
