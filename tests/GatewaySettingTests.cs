/*
 * Checks how ProxySetting groups its setting items into display pages. DisplaySettings and
 * DisplayNetworkSettings include only the groups whose view permission is set. Each row is filled
 * with its shown value and the edit permission of its group, and each included group is logged
 * through Trace. The built dictionary is kept until ClearDisplay, so later changes to settings are
 * not seen before that call. Gateway builds a fully populated setting set with no permissions, and
 * each test grants the ones it needs.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Proxy.Common.Enums;
using Proxy.Entity.Gateway;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class GatewaySettingTests
    {
        private static ProxySetting Gateway()
        {
            const string locale = "en-US";
            // The second constructor argument is prefixed to the version row's description, as the
            // General assertions show.
            return new ProxySetting(locale, "Acme")
            {
                GatewayVersion = new StringSettingItem("Version", SettingGroup.General, "9.1.0"),
                GatewayName = new StringSettingItem("Name", SettingGroup.General, "GW1"),
                HostManagement = new HostManagementSettingItem { Value = HostManagement.AutoMoveHostAndUser },
                DefaultManagedGroupName = new StringSettingItem("Group", SettingGroup.General, "Managed"),
                ReportUserAuthority = new BoolSettingItem("Authority", SettingGroup.General, false, locale),
                MaxHostStatusAge = new IntSettingItem("StatusAge", SettingGroup.General, 7),
                MaxHostAge = new IntSettingItem("HostAge", SettingGroup.General, 30),
                MaxHodAge = new IntSettingItem("HodAge", SettingGroup.General, 1),
                CleanEmptyADGroups = new BoolSettingItem("Clean", SettingGroup.General, true, locale),
                AutoLogoutWarningSeconds = new IntSettingItem("Warning", SettingGroup.General, 60),
                AutoLogoutAdditionalSeconds = new IntSettingItem("Additional", SettingGroup.General, 30),
                AutoLogoutReconnectSeconds = new IntSettingItem("Reconnect", SettingGroup.General, 10),
                AutoInputTimeoutSeconds = new IntSettingItem("Input", SettingGroup.General, 900),
                GatewaySchedule = new GatewaySchedule { BrowserLocale = "en-GB", DaysOfWeek = "", DaysOfMonth = "", Months = "", Hours = "0,6,12,18", Minutes = "15" },
                HodJsonDeliveryMode = new HODFileDeliveryModeSettingItem { Value = HODFileDeliveryMode.Inline, BrowserLocale = locale },
                HodContextMode = new HodContextModeSettingItem { Value = HodContextMode.PersistUserSessionsOnDemand, BrowserLocale = locale },
                HodStationName = new StringSettingItem("HodName", SettingGroup.Hod, "HOD-%USER%"),
                HodPermissionToConnect = new HostPermissionSettingItem { Value = HostPermission.Grant, BrowserLocale = locale },
                HodPermissionToConnectTimeout = new IntSettingItem("Timeout", SettingGroup.Hod, 120),
                HodLockWorkstationOnDefault = new BoolSettingItem("Lock", SettingGroup.Hod, true, locale),
                HodExtensionTag = new HodExtensionTagSettingItem { Value = "Dept=Sales" },
                HodHostServicesEnabled = new HostServicesEnabledSettingItem { Value = HostServicesEnabled.InputControl | HostServicesEnabled.Chat, BrowserLocale = locale },
                HodCurrentUserModeProfile = new ProfileSettingItem { Value = new GatewayUserModeProfile { ProfileId = "2", Description = "Balanced" } },
                HodAdditionalGateways = new StringSettingItem("Gateways", SettingGroup.Hod,
                    "[{\"stationspecifier\":\"gw2.example\",\"protocol\":\"TCP\"},{\"stationspecifier\":\"gw3.example\",\"protocol\":\"SSL\"}]"),
                AuditDataProvider = "Provider",
                AuditDataSource = "Source",
                AuditDatabase = "Audit",
                AuditConnectionState = "Open"
            };
        }

        /// <summary>
        /// Rows keys by description, so two rows with the same description in one group would make
        /// ToDictionary throw.
        /// </summary>
        private static Dictionary<string, string> Rows(SettingItemCollection items)
        {
            return items.ToDictionary(i => i.Description, i => i.SettingValue);
        }

        [Fact]
        public void GatewayPageShowsThePermittedGroupsWithTheirValuesAndLogsEachGroup()
        {
            var gateway = Gateway();
            // General is both viewable and editable, and Host On Demand is only viewable.
            // Information appears without any view permission.
            gateway.ViewGeneralPermission = true;
            gateway.EditGeneralPermission = true;
            gateway.ViewHodSettingPermission = true;

            // Trace listeners are process-wide, so this one is removed in finally to keep other
            // tests' output out of it.
            var log = new StringWriter();
            var listener = new TextWriterTraceListener(log);
            Trace.Listeners.Add(listener);
            Dictionary<SettingGroup, SettingItemCollection> groups;
            try
            {
                // Reading DisplaySettings builds the groups, and that build is what writes the
                // trace lines.
                groups = gateway.DisplaySettings;
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            // Groups appear in this fixed order, and groups without view permission, such as
            // Audits, are absent.
            Assert.Equal(new[] { SettingGroup.General, SettingGroup.Schedule, SettingGroup.Hod, SettingGroup.Information }, groups.Keys.ToArray());
            var general = Rows(groups[SettingGroup.General]);
            Assert.Equal("9.1.0", general["Acme gateway version"]);
            // AutoMoveHostAndUser counts as automatic host management.
            Assert.Equal("Yes", general["Manage hosts automatically"]);
            Assert.Equal("No", general["User authority"]);
            Assert.Equal("Yes", general["Delete empty Active Directory groups"]);
            Assert.All(groups[SettingGroup.General], i => Assert.True(i.EditPermission));
            // Hours 0,6,12,18 at minute 15 make a periodic schedule of 4 runs, every 6 hours, from
            // 00:15.
            Assert.Equal("4 times from 00:15, every 6 hours", Rows(groups[SettingGroup.Schedule])["Schedule"]);

            var hod = Rows(groups[SettingGroup.Hod]);
            Assert.Equal("Inline", hod["Delivery mode"]);
            Assert.Equal("Keep user sessions on demand", hod["Host on demand context mode"]);
            Assert.Equal("Required", hod["Connect permission"]);
            // 120 seconds are shown as 2 minutes.
            Assert.Equal("2 minutes", hod["Connect permission timeout"]);
            Assert.Equal("Input control, Chat", hod["Host services enabled"]);
            Assert.Equal("Balanced", hod["Prefer the current user mode profile"]);
            // The JSON array of gateways is summarised as each station specifier with its
            // protocol, joined by commas.
            Assert.Equal("gw2.example on TCP, gw3.example on SSL", hod["Additional gateways"]);
            Assert.All(groups[SettingGroup.Hod], i => Assert.False(i.EditPermission));
            // Host On Demand rows that can only be viewed are all presented as strings, whatever
            // their item type.
            Assert.All(groups[SettingGroup.Hod], i => Assert.Equal(Proxy.Console.GatewaySettingType.StringType, i.SettingType));

            var information = Rows(groups[SettingGroup.Information]);
            Assert.Equal("Open", information["Database open"]);
            // Information rows carry no edit permission at all: the value is null rather than
            // false.
            Assert.Null(groups[SettingGroup.Information].First().EditPermission);

            string lines = log.ToString();
            Assert.Contains("Debug: ProxySetting::PopulateDisplaySettrigs", lines);
            Assert.Contains("ProxySetting::SettingGroup - General", lines);
            Assert.Contains("ProxySetting::SettingGroup - Host On Demand", lines);
            // No log line is written for a group the caller cannot view.
            Assert.DoesNotContain("ProxySetting::SettingGroup - Audits", lines);
        }

        [Fact]
        public void WithoutPermissionsOnlyTheVersionIsShownAndClearDisplayRebuilds()
        {
            var gateway = Gateway();
            // With no permissions, only the version row remains.
            Assert.Equal(new[] { SettingGroup.Information }, gateway.DisplaySettings.Keys.ToArray());
            Assert.Single(gateway.DisplaySettings[SettingGroup.Information]);

            // Clearing the version does not change the cached groups. Only ClearDisplay rebuilds
            // them, and now nothing is left.
            gateway.GatewayVersion = null;
            Assert.Single(gateway.DisplaySettings);
            gateway.ClearDisplay();
            Assert.Empty(gateway.DisplaySettings);
        }

        [Fact]
        public void AdditionalGatewaysSummaryIsEmptyWithoutGateways()
        {
            var gateway = Gateway();
            gateway.HodAdditionalGateways.Value = "";
            Assert.Equal(string.Empty, gateway.HodAdditionalGatewaysSummary);
            // Empty and null both give an empty summary.
            gateway.HodAdditionalGateways.Value = null;
            Assert.Equal(string.Empty, gateway.HodAdditionalGatewaysSummary);
        }

        [Fact]
        public void NetworkPageShowsTheAddressListsAndAccessSpecifiers()
        {
            var gateway = new ProxySetting("en-US", "Acme")
            {
                ViewNetworkPermission = true,
                ViewAccessInternalPermission = true,
                EditAccessInternalPermission = true,
                LocalNetworkAddresses = new StringSettingItem("Local", SettingGroup.Network, "10.0.0.0[255.0.0.0],192.168.1.1"),
                LocalNetworkAddressExceptions = new StringSettingItem("Exceptions", SettingGroup.Network, ""),
                TrustedDeviceList = new StringSettingItem("Trusted", SettingGroup.Network, "10.1.1.1"),
                GatewaySpecifierInternal = new StringSettingItem("Specifier", SettingGroup.AccessInternal, "gw.internal"),
                GatewayProtocolInternal = new StringSettingItem("Protocol", SettingGroup.AccessInternal, "SSL")
            };

            var groups = gateway.DisplayNetworkSettings;

            Assert.Equal(new[] { SettingGroup.Network, SettingGroup.AccessInternal }, groups.Keys.ToArray());
            // The three network rows get the letter prefixes A, B and C, in order.
            Assert.Equal(new[] { "A", "B", "C" }, groups[SettingGroup.Network].Select(i => i.GroupPrefix));
            var access = Rows(groups[SettingGroup.AccessInternal]);
            Assert.Equal("gw.internal", access["Gateway specifier (internal network)"]);
            Assert.Equal("SSL", access["Gateway protocol"]);
            // The local address list splits on commas into a dictionary keyed from 1, keeping each
            // bracketed mask with its address. The empty exceptions value gives an empty
            // dictionary.
            Assert.Equal(new Dictionary<int, string> { { 1, "10.0.0.0[255.0.0.0]" }, { 2, "192.168.1.1" } }, gateway.LocalNetworkAddrressList);
            Assert.Empty(gateway.LocalNetworkAddrressExceptionsList);
        }
    }
}
