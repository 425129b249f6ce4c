using System.Linq;
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class AddressRestrictionTests
    {
        [Theory]
        [InlineData("192.168.1.10", NetworkItemType.IPV4Standard, "192.168.1.10")]
        [InlineData("10.0.0.0[255.0.0.0]", NetworkItemType.IPV4Subnet, "10.0.0.0")]
        [InlineData("10.1.1.1(25)", NetworkItemType.IPV4Batch, "10.1.1.1")]
        [InlineData("fe80::1", NetworkItemType.IPV6Standard, "fe80::1")]
        [InlineData("2001:db8::/48", NetworkItemType.IPV6Subnet, "2001:db8::")]
        public void NetworkItemsParseAndPrintBack(string value, NetworkItemType type, string address)
        {
            NetworkItem item = NetworkItem.ParseNetworkItem(3, value, NetworkTarget.NT_PROXY);

            Assert.Equal(type, item.NetworkItemType);
            Assert.Equal(address, item.IpAddress);
            Assert.Equal(value, item.NetworkItemString);
            Assert.Equal(3, item.Index);
            Assert.Equal(NetworkTarget.NT_PROXY, item.NetworkTarget);
        }

        [Fact]
        public void NetworkItemPartsAreRead()
        {
            Assert.Equal("255.255.0.0", NetworkItem.ParseNetworkItem(1, "172.16.0.0[255.255.0.0]", NetworkTarget.Internal).IPVMask);
            Assert.Equal(25, NetworkItem.ParseNetworkItem(1, "10.1.1.1(25)", NetworkTarget.Internal).Count);
            Assert.Null(NetworkItem.ParseNetworkItem(1, "10.1.1.1(x)", NetworkTarget.Internal).Count);
            Assert.Equal(64, NetworkItem.ParseNetworkItem(1, "fd00::/64", NetworkTarget.Internal).IPV6Mask);
        }

        [Fact]
        public void GatewayRestrictionsAreReadAndWrittenBack()
        {
            var protocol = new GatewayProtocolDescriptor
            {
                BrowserLocale = "en-US",
                ServerAccessMode = AccessMode.Deny,
                ServerRestrictionsList = "10.0.0.1,10.0.0.0[255.0.0.0]",
                ServerRestrictionsHostList = "192.168.0.1"
            };

            AddressRestriction denied = protocol.ServerRestriction;
            Assert.Equal(NetworkTarget.Internal, denied.NetworkTarget);
            Assert.Equal(new[] { "1:Denied:10.0.0.1", "2:Denied:10.0.0.0[255.0.0.0]" },
                denied.RestrictionEntries.Select(e => e.Index + ":" + e.RestrictionDisplay + ":" + e.RestrictionAddress));
            Assert.All(denied.RestrictionEntries, e => Assert.Equal((int)AccessMode.Deny, e.RestrictionIdentifier));
            Assert.Equal("Granted", protocol.ServerRestrictionsHost.RestrictionEntries.Single().RestrictionDisplay);

            denied.RestrictionEntries.Add(new RestrictionEntry { RestrictionIdentifier = 0, RestrictionAddress = "10.9.9.9" });
            denied.RestrictionEntries.Add(new RestrictionEntry { RestrictionIdentifier = (int)AccessMode.Deny, RestrictionAddress = "10.2.2.2" });
            protocol.ServerRestriction = denied;
            Assert.Equal("10.0.0.1,10.0.0.0[255.0.0.0],10.2.2.2", protocol.ServerRestrictionsList);
            Assert.Equal(3, protocol.ServerRestrictionsEnumerator.Count);

            protocol.ServerRestrictionsHost = new AddressRestriction { AccessMode = AccessMode.Deny, RestrictionEntries = new RestrictionEntryCollection() };
            Assert.Equal(AccessMode.Deny, protocol.ServerAccessModeHost);
            Assert.Equal(string.Empty, protocol.ServerRestrictionsHostList);
        }

        [Fact]
        public void HostRestrictionsKeepOnlyEntriesOfTheirMode()
        {
            var protocol = new HostProtocolDescriptor { BrowserLocale = "en-US", HostAccessMode = AccessMode.AE_DENIED, HostRestrictionsList = "10.0.0.1" };

            AddressRestriction restriction = protocol.HostRestriction;
            Assert.Equal(NetworkTarget.NT_PROXY, restriction.NetworkTarget);
            Assert.Equal("Denied", restriction.RestrictionEntries.Single().RestrictionDisplay);

            restriction.AccessMode = 0;
            restriction.RestrictionEntries.Add(new RestrictionEntry { RestrictionIdentifier = 0, RestrictionAddress = "10.3.3.3" });
            protocol.HostRestriction = restriction;
            Assert.Equal("10.3.3.3", protocol.HostRestrictionsList);
            Assert.Equal("Granted", protocol.HostRestriction.RestrictionEntries.Single().RestrictionDisplay);
        }

        [Fact]
        public void BindingsMarkTheBoundAddressesAndWriteTheSelectionBack()
        {
            var protocol = new GatewayProtocolDescriptor { AllLocalIpAddressesList = "10.0.0.1,10.0.0.2", AddressBindingList = "10.0.0.2" };

            ProtocolBindings bindings = protocol.ProtocolBindings;
            Assert.Equal(new[] { false, true }, bindings.BindingEntries.Select(b => b.IsSelected));
            Assert.Equal(ProxyUtils.GetMd5Hash("10.0.0.1"), bindings.BindingEntries[0].Id);
            Assert.Matches("^[0-9a-f]{32}$", bindings.BindingEntries[0].Id);
            Assert.NotEqual(bindings.BindingEntries[0].Id, bindings.BindingEntries[1].Id);
            Assert.False(bindings.AllSelected);

            bindings.BindingEntries[0].IsSelected = true;
            protocol.ProtocolBindings = bindings;
            Assert.Equal("10.0.0.1,10.0.0.2", protocol.AddressBindingList);
            Assert.Equal("10.0.0.1,10.0.0.2", protocol.PrimaryAddress);

            var unbound = new GatewayProtocolDescriptor { AllLocalIpAddressesList = "10.0.0.1,10.0.0.2", AddressBindingList = string.Empty };
            Assert.True(unbound.ProtocolBindings.AllSelected);
            unbound.ProtocolBindings = unbound.ProtocolBindings;
            Assert.Equal(string.Empty, unbound.AddressBindingList);
        }

        [Fact]
        public void PortAndAddressTexts()
        {
            var gateway = new GatewayProtocolDescriptor { BrowserLocale = "en-US", IsEnabled = true, ActualPort = 2303, FullAddress = "10.0.0.1" };
            Assert.Equal("Standard", gateway.PortDisplay);
            Assert.Equal("Listening on port 2303 at 10.0.0.1", gateway.PrimaryAddressDisplay);
            gateway.Port = 8443;
            Assert.Equal("8443", gateway.PortDisplay);
            gateway.Status = unchecked((int)0x80072740);
            Assert.Equal("Error 0x80072740", gateway.PrimaryAddressDisplay);
            gateway.IsEnabled = false;
            Assert.Equal("Not enabled", gateway.PrimaryAddressDisplay);

            var host = new HostProtocolDescriptor { BrowserLocale = "en-US", IsEnabled = true, Port = 5500 };
            Assert.Equal("5500", host.PortDisplay);
            Assert.Equal(string.Empty, host.PrimaryAddressDisplay);
            host.Transience = 2;
            Assert.Equal("Dynamic", host.PortDisplay);
            host.IsTSTemplateMode = true;
            Assert.Equal("Dynamic port", host.PrimaryAddressDisplay);
            host.IsEnabled = false;
            Assert.Equal("Standard", host.PortDisplay);
        }
    }
}
