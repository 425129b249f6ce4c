/*
 * Checks the gateway connection entities. It covers GatewayConfig's display texts, property rows,
 * state image and move buttons, then the merging of config collections, poll-schedule address
 * parsing, license limits and certificate-error wording. Config builds a baseline configuration
 * with three total items and editing allowed. Each test then changes only the fields it asserts
 * on.
 */
using System;
using System.Linq;
using Proxy.Common.Enums;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class GatewayConnectionTests
    {
        /// <summary>
        /// Protocol strings use the "protocol|port" form, and a bare protocol carries no port.
        /// </summary>
        private static GatewayConfig Config(string key, string protocol = "TCP|2303")
        {
            return new GatewayConfig
            {
                GatewayKey = key, GatewayProtocol = protocol, GatewayNetworkAddress = "10.0.0.9", GatewayDisplayName = "Main",
                DateTimeFormat = "yyyy-MM-dd HH:mm", TimeFormat = "HH:mm", TotalConfigItems = 3, GatewayConfigsEditable = true
            };
        }

        [Fact]
        public void GatewayConfigShowsItsConnectionTexts()
        {
            var config = Config("k1", "IP|2304");
            config.GatewayLastConnect = new DateTime(2026, 3, 4, 5, 6, 0);
            // A last update on the first day of 1900 is shown as a time only, through TimeFormat,
            // while the last connect uses the full DateTimeFormat.
            config.GatewayLastUpdate = new DateTime(1900, 1, 1, 7, 8, 0);
            config.GatewayLastStatus = 0x2740;
            config.GatewayControlMode = GatewayConfigControlMode.Always;
            // Casting 9 gives a security model with no name, which exercises the fallback text.
            config.GatewaySecurityModel = (GatewayConfigSecurityModel)9;
            config.GatewayWasControlConnection = 0;

            // The IP protocol is shown as UDP/IP, while the drop-down keeps the raw IP token.
            Assert.Equal("UDP/IP on 2304", config.GatewayProtocolDisplay);
            Assert.Equal("UDP/IP", config.Protocol);
            Assert.Equal("2304", config.Port);
            Assert.Equal("IP", config.GatewayProtocolDropDown);
            Assert.Equal(" at 10.0.0.9", config.GatewayNetworkAddressDisplay);
            // A nonzero status is shown in hex inside parentheses, and the property row gives the
            // same hex without them.
            Assert.Equal("(0x2740)", config.GatewayLastStatusDisplay);
            Assert.Equal("2026-03-04 05:06", config.GatewayLastConnectDisplay);
            Assert.Equal("07:08", config.GatewayLastUpdateDisplay);

            var items = config.PropertyItems.ToDictionary(p => p.ItemName, p => p.ItemValue);
            Assert.Equal("Always keep reverse connection to this Gateway server", items["Control mode"]);
            Assert.Equal("Unrecognized Model (9)", items["Security model"]);
            Assert.Equal("0x2740", items["Last status"]);
            Assert.Equal("No", items["Was Reverse Connection"]);
            // Rows for the shared secret and the certificate appear only when those values are
            // present.
            Assert.False(items.ContainsKey("Shared secret"));
            Assert.False(items.ContainsKey("Certificate name"));
        }

        [Fact]
        public void PropertyItemsAddTheSecretAndCertificateWhenPresent()
        {
            var config = Config("k1", "SSL");
            config.IsAdvancedMode = true;
            config.GatewaySharedSecret = "0123456789abcdef";
            config.GatewaySecurityModel = GatewayConfigSecurityModel.SharedSecret;
            config.ProxyCertError = new ProxyCertError { CertName = "gw.example", CertErrorCode = 0x10, CertAction = 1, Locale = "en-US" };

            var items = config.PropertyItems.ToDictionary(p => p.ItemName, p => p.ItemValue);

            // A protocol with no port reports Standard.
            Assert.Equal("Standard", config.Port);
            Assert.Equal(string.Empty, config.SSLDispLink);
            // Only the last eight characters of a 16-character secret stay visible, behind eight
            // stars.
            Assert.Equal("********89abcdef", items["Shared secret"]);
            Assert.Equal("Shared secret password", items["Security model"]);
            Assert.Equal("0x10", items["Certificate error"]);
            Assert.Equal("Accept this certificate", items["Certificate action"]);

            config.GatewaySharedSecret = "short";
            // A five-character secret becomes eight stars with no visible tail.
            Assert.Equal("********", config.PropertyItems.Single(p => p.ItemName == "Shared secret").ItemValue);
        }

        [Fact]
        public void ObjectImageAndMovesFollowTheState()
        {
            var config = Config("k1");
            // The image precedence in this test runs from highest to lowest. Template mode beats
            // SSL error (shield), which beats Unmodified data (question), which beats a nonzero
            // status (warning), which beats an active control connection (green), with yellow as
            // the default.
            Assert.Equal("gwy yellow", config.ObjectImage);
            config.GatewayIsControlConnection = 1;
            Assert.Equal("gwy green", config.ObjectImage);
            config.GatewayLastStatus = 5;
            Assert.Equal("gwy warning", config.ObjectImage);
            config.DataState = DataState.Unmodified;
            Assert.Equal("gwy question", config.ObjectImage);
            // The entity classes this status as an SSL error. unchecked lets the hex literal,
            // which exceeds int.MaxValue, wrap into a negative int.
            config.GatewayLastStatus = unchecked((int)0xC004C030);
            Assert.True(config.IsProxySSLError);
            Assert.Equal("gwy shield", config.ObjectImage);
            config.IsTSTemplateMode = true;
            Assert.Equal("gwy template", config.ObjectImage);
            // In template mode the status text is suppressed.
            Assert.Equal(string.Empty, config.GatewayLastStatusDisplay);

            // Ordinals are zero-based against TotalConfigItems of 3, so the first entry can only
            // move down and the last (2) can only move up.
            config.GatewayOrdinal = 0;
            Assert.False(config.DisplayMoveUp);
            Assert.True(config.DisplayMoveDown);
            config.GatewayOrdinal = 2;
            Assert.True(config.DisplayMoveUp);
            Assert.False(config.DisplayMoveDown);
            // When configs are not editable neither button shows, even for a middle entry.
            config.GatewayConfigsEditable = false;
            config.GatewayOrdinal = 1;
            Assert.False(config.DisplayMoveUp || config.DisplayMoveDown);
        }

        [Fact]
        public void MergedConfigsAddsOnlyNewKeys()
        {
            var item = new GatewayConfigsItem { Value = new GatewayConfigCollection { Config("k1"), Config("k2") } };
            // k2 is already present, so its SSL copy is ignored and only k3 is appended, with the
            // existing order kept.
            item.MergedConfigs(new GatewayConfigCollection { Config("k2", "SSL"), Config("k3") });

            Assert.Equal(new[] { "k1", "k2", "k3" }, item.Value.Select(c => c.GatewayKey));
            Assert.Equal("TCP|2303", item.Value[1].GatewayProtocol);
            Assert.Equal(3, item.ConfigCount);
        }

        [Fact]
        public void PollScheduleReadsProtocolPortAndAddress()
        {
            // A trailing "(n)" on an IPv4 address marks a range scan of n addresses starting at
            // that address.
            var range = new GatewayPollSchedule { BrowserLocale = "en-US", Protocol = "TCP|5500", Address = "192.168.1.1(20)" };
            Assert.Equal("TCP port 5500", range.ProtocolDisplay);
            Assert.Equal("5500", range.PortDisplay);
            Assert.Equal("TCP", range.ProtocolSelection);
            Assert.Equal(PollingNetworkType.ScanIPV4Range, range.PollingNetworkType);
            Assert.Equal("192.168.1.1", range.IPAddress);
            Assert.Equal("20", range.IPAddressCount);

            // An IP protocol with an empty address means IPv4 broadcast, and the same empty
            // address under TCP becomes a range scan.
            var broadcast = new GatewayPollSchedule { BrowserLocale = "en-US", Protocol = "IP", Address = "" };
            Assert.Equal("IP", broadcast.ProtocolDisplay);
            Assert.Equal("Standard", broadcast.PortDisplay);
            Assert.True(broadcast.BroadcastIPV4);
            Assert.Equal(string.Empty, broadcast.IPAddress);
            broadcast.Protocol = "TCP";
            Assert.True(broadcast.ScanIPV4Range);

            // The site-local and link-local all-nodes multicast addresses select the IPv6
            // broadcast modes, and any other IPv6 address is a single target.
            Assert.True(new GatewayPollSchedule { Protocol = "IP", Address = "FF05::1" }.BraodcastIPV6SiteLocal);
            Assert.True(new GatewayPollSchedule { Protocol = "IP", Address = "FF02::1" }.BroadcastIPV6LinkLocal);
            var single = new GatewayPollSchedule { Protocol = "IP", Address = "fe80::5" };
            Assert.True(single.IPV6Single);
            Assert.Equal("fe80::5", single.IPAddress);
        }

        [Fact]
        public void LicenseLimitsShowUnlimitedFromTheTopValue()
        {
            // The unlimited threshold differs per limit: 999999 reads as unlimited for
            // MaxManagedHostsTS but is shown verbatim for concurrent users.
            var license = new GatewayLicense { MaxManagedHostsCount = 250, MaxManagedHostsTSCount = 999999, MaxManagedHostsVDICount = 1000000, MaxConcurrentUsersCount = 999999 };
            Assert.Equal("250", license.MaxManagedHosts);
            Assert.Equal("unlimited", license.MaxManagedHostsTS);
            Assert.Equal("unlimited", license.MaxManagedHostsVDI);
            Assert.Equal("999999", license.MaxConcurrentUsers);
        }

        [Fact]
        public void CertificateErrorTexts()
        {
            // Code 0 means no error. Only the third text names the gateway, and CertAction 0 reads
            // as rejection.
            var none = new ProxyCertError { Locale = "en-US", GatewayName = "gw.example" };
            Assert.Equal("The gateway certificate has no error.", none.TextOne);
            Assert.Equal(string.Empty, none.TextTwo);
            Assert.Equal("You tried to connect to the gateway gw.example.", none.TextThree);
            Assert.Equal("Reject the certificate", none.CertActionDisplay);

            var missing = new ProxyCertError { Locale = "en-US", CertErrorCode = unchecked((int)0xC004C02D), CertAction = 2 };
            Assert.Equal("The gateway has no certificate.", missing.TextOne);
            Assert.Equal("The identity of the gateway cannot be verified.", missing.TextTwo);
            Assert.Equal(string.Empty, missing.ErrorExplanation);
            // A missing certificate gives the certificate section the nodisplay class and produces
            // no explanation.
            Assert.Equal("nodisplay", missing.CertificateClass);
            Assert.Equal("Accept any certificate", missing.CertActionDisplay);

            var mismatch = new ProxyCertError { Locale = "en-US", CertErrorCode = unchecked((int)0xC004C02E), CertAction = 5 };
            Assert.Equal("The gateway certificate has an error.", mismatch.TextOne);
            Assert.Equal("The name in the certificate does not match the gateway name.", mismatch.ErrorExplanation);
            Assert.Equal(string.Empty, mismatch.CertificateClass);
            // An unmapped CertAction value, 5, yields an empty text.
            Assert.Equal(string.Empty, mismatch.CertActionDisplay);

            var other = new ProxyCertError { Locale = "en-US", CertErrorCode = unchecked((int)0x800B0109), CertErrorDescription = "Untrusted root" };
            // Codes without a dedicated text fall into a generic explanation that shows the code
            // in lowercase hex followed by the stored description.
            Assert.Equal("The certificate could not be evaluated (error 0x800b0109): Untrusted root", other.ErrorExplanation);
        }
    }
}
