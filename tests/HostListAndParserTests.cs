/*
 * Tests for how host rows and a few small parsers turn stored text into display text. Host rows
 * split ProtocolValue into a protocol name and a port, and pick a connection label and icon from
 * transience, in-use state and last status. The other tests cover domain name parsing, menu ids,
 * contact descriptions, logo data URLs, the last-login and escaping rules of accounts, section
 * lookup, and the HTML header that a settings row builds in its Group property.
 */
using System;
using Proxy.Common.Utils;
using Proxy.Entity.Common;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class HostListAndParserTests
    {
        [Fact]
        public void HostRowSplitsItsProtocolAndShowsItsState()
        {
            // ProtocolValue holds a protocol code and a port joined by a pipe. The code "TCP" is
            // shown as "TCP/IP", and ProtocolDisplay joins that shown name back with the port.
            var host = new UserHost { ProtocolValue = "TCP|5500", Transience = 0, LastStatus = 0 };

            Assert.Equal("TCP/IP", host.Protocol);
            Assert.Equal(5500, host.Port);
            Assert.Equal("5500", host.PortDisplay);
            Assert.Equal("TCP/IP|5500", host.ProtocolDisplay);
            // Transience 0, status 0 and no ConnImage together mean an installed host that is
            // ready.
            Assert.Equal("Installed Host (ready)", host.ConnLabel);
            Assert.Equal("connection-icon", host.ConnIconImage);

            // Setting ConnImage to "on" changes the state text to in use.
            host.ConnImage = "on";
            Assert.Equal("Installed Host (in use)", host.ConnLabel);

            host.ConnImage = null;
            // A nonzero status is shown in hex, with a suffix when it came from the control
            // connection. The label then embeds that text in place of the ready state.
            host.LastStatus = 0x2746;
            host.LastStatusIsControlConnection = true;
            Assert.Equal("0x2746 (control connection)", host.LastStatusDisplay);
            Assert.Equal("Installed Host (status: 0x2746 (control connection))", host.ConnLabel);
        }

        [Fact]
        public void HostProtocolFallsBackToTheStandardPort()
        {
            // "IP" alone maps to "UDP/IP", and with no port part the port shows as "<standard>".
            Assert.Equal("UDP/IP", new ProxyHost { ProtocolValue = "IP" }.Protocol);
            Assert.Equal("<standard>", new ProxyHost { ProtocolValue = "IP" }.PortDisplay);
            // A port that is not a number parses as 0, but the protocol part before the pipe is
            // still used.
            Assert.Equal(0, new ProxyHost { ProtocolValue = "SSL|abc" }.Port);
            Assert.Equal("SSL", new ProxyHost { ProtocolValue = "SSL|abc" }.Protocol);
            Assert.Equal(0, new ProxyHost { ProtocolValue = "" }.Port);
            // A default host has no protocol and port 0, so its display is "|0", and status 0
            // shows as "OK".
            Assert.Equal("|0", new ProxyHost().ProtocolDisplay);
            Assert.Equal("OK", new ProxyHost().LastStatusDisplay);
        }

        /// <summary>
        /// Negative transience values label recording hosts, and positive ones pair a host kind
        /// with the ready state. Value 6 gets the plain "Host" label but the same icon as 5.
        /// </summary>
        [Theory]
        [InlineData(-1, "Host for RDS Recordings", "connection-icon-ts")]
        [InlineData(-2, "Host on Demand Recordings", "connection-icon-hod")]
        [InlineData(-4, "Host for Transient VDI Recordings", "connection-icon-vdi")]
        [InlineData(-7, "Transient Host Recordings", "connection-icon")]
        [InlineData(4, "Host for Transient VDI (ready)", "connection-icon-vdi")]
        [InlineData(5, "Pinned Host on Demand (ready)", "connection-icon-hod")]
        [InlineData(6, "Host (ready)", "connection-icon-hod")]
        public void HostLabelAndIconFollowTheTransience(int transience, string label, string icon)
        {
            var host = new UserHost { Transience = transience };
            Assert.Equal(label, host.ConnLabel);
            Assert.Equal(icon, host.ConnIconImage);
        }

        [Fact]
        public void SmallParsersSplitTheirText()
        {
            // The text before the parenthesis is the NetBIOS name and the text inside is the DNS
            // name. Having a DNS name marks the domain as Active Directory, and the display name
            // reproduces the input.
            var ad = new DomainInfo("CORP (corp.example.com)");
            Assert.Equal("CORP", ad.NetBIOSName);
            Assert.Equal("corp.example.com", ad.DomainDNSName);
            Assert.True(ad.IsActiveDirectory);
            Assert.Equal("CORP (corp.example.com)", ad.DomainDisplayName);
            // A name without parentheses leaves the DNS name null and is not treated as Active
            // Directory.
            var workgroup = new DomainInfo("WORKGROUP");
            Assert.Null(workgroup.DomainDNSName);
            Assert.False(workgroup.IsActiveDirectory);

            // MenuId strips the braces from the object id and adds an "m" prefix.
            Assert.Equal("m0f8fad5b-d9cb-469f-a165-70867728950e", new ContextMenu { ObjectId = "{0f8fad5b-d9cb-469f-a165-70867728950e}" }.MenuId);

            // The description holds an email address and a phone number split at a pipe. With no
            // pipe the phone is empty, and a null description gives an empty email.
            var contact = new ServiceUser { ServiceUserDescription = "ann@example.com|555-0100" };
            Assert.Equal("ann@example.com", contact.ServiceUserEmailAddress);
            Assert.Equal("555-0100", contact.ServiceUserPhoneNumber);
            contact.ServiceUserDescription = "ann@example.com";
            Assert.Equal("ann@example.com", contact.ServiceUserEmailAddress);
            Assert.Equal(string.Empty, contact.ServiceUserPhoneNumber);
            contact.ServiceUserDescription = null;
            Assert.Equal(string.Empty, contact.ServiceUserEmailAddress);

            // With no logo bytes the source is the NOIMAGE marker; with bytes it is a PNG data URL
            // carrying their base64 text.
            Assert.Equal("NOIMAGE", new HostedSubscriptionLogo().ImageSource);
            Assert.Equal("data:image/png;base64,AQID", new HostedSubscriptionLogo { Logo = new byte[] { 1, 2, 3 } }.ImageSource);
        }

        [Fact]
        public void AccountLoginSectionsAndGroupHeader()
        {
            // A last login of 1601-01-01 is read as no login, so LastLogin becomes null and the
            // display is empty. A real date is formatted with DateTimeFormat.
            var account = new GatewayAccount { LastLogin = new DateTime(1601, 1, 1), DateTimeFormat = "yyyy-MM-dd", DisplayName = "Ann;Bob\\x" };
            Assert.Null(account.LastLogin);
            Assert.Equal(string.Empty, account.LastLoginDisplay);
            account.LastLogin = new DateTime(2026, 2, 3);
            Assert.Equal("2026-02-03", account.LastLoginDisplay);
            // Each semicolon and backslash gets a backslash put in front of it.
            Assert.Equal("Ann\\;Bob\\\\x", account.DisplayNameEscaped);

            var id = Guid.NewGuid();
            // Looking up a section by id returns its name, or empty text for an unknown id.
            var sections = new ProxySectionCollection { new ProxySection(id, null, "Hosts", "Host", "Index", true, 1) };
            Assert.Equal("Hosts", sections.GetSectionName(id));
            Assert.Equal(string.Empty, sections.GetSectionName(Guid.NewGuid()));

            // With edit permission the Group markup holds a LoadSettings call with the id, the
            // name, the setting type and this. GroupId 17 also adds a TestSMTPSetting() call,
            // which is gone once the id is 3.
            var row = new Proxy.Entity.Gateway.SettingItem { GroupName = "SMTP", GroupId = 17, EditPermission = true, Text = "Edit", SettingType = 1 };
            Assert.Contains("TestSMTPSetting()", row.Group);
            Assert.Contains("LoadSettings(17, 'SMTP', 1, this)", row.Group);
            row.GroupId = 3;
            Assert.DoesNotContain("TestSMTPSetting()", row.Group);
            // A null permission drops the button and leaves only the anchor and the name.
            row.EditPermission = null;
            Assert.StartsWith("<a name=\"SMTP\"></a>SMTP", row.Group);
            row.EditPermission = true;
            // The name is HTML-encoded in the anchor and in the text, and Unicode-escaped inside
            // the script argument. The title attribute HTML-encodes the quotes of Text.
            row.GroupName = "Bob's <b>";
            row.Text = "Edit \"x\"";
            Assert.StartsWith("<a name=\"Bob&#39;s &lt;b&gt;\"></a>Bob&#39;s &lt;b&gt;", row.Group);
            Assert.Contains("LoadSettings(3, 'Bob\\u0027s \\u003cb\\u003e', 1, this)", row.Group);
            Assert.Contains("title=\"Edit &quot;x&quot;\"", row.Group);
            row.GroupId = 5;
            // Double quotes in the script argument are both backslash-escaped and entity-encoded.
            // The loop shows the same output for setting types 1 and 2 apart from the type number.
            row.GroupName = "Bob's \"East\" <wing>";
            foreach (int settingType in new[] { 1, 2 })
            {
                row.SettingType = settingType;
                Assert.Contains("onclick=\"this.blur();LoadSettings(5, 'Bob\\u0027s \\&quot;East\\&quot; \\u003cwing\\u003e', " + settingType + ", this);\"", row.Group);
            }

            // With a GroupPrefix, setting type 2 and a false permission, the row renders a
            // disabled disconnect button. With a null permission, only a hidden span with the
            // prefix and the name remain.
            var hostRow = new Proxy.Entity.Gateway.SettingItem { GroupName = "Status", GroupPrefix = "A", GroupId = 0, EditPermission = false, SettingType = 2 };
            Assert.Contains("id=\"disconnectRCbtn\" class=\"k-button k-state-disabled", hostRow.Group);
            hostRow.EditPermission = null;
            Assert.Equal("<span class=\"nodisplay\">A</span>Status", hostRow.Group);
        }
    }
}
