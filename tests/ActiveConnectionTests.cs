using System;
using Proxy.Common.Enums;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class ActiveConnectionTests
    {
        private static readonly DateTime Start = new DateTime(2026, 5, 6, 7, 8, 9);
        private const string Format = "yyyy-MM-dd HH:mm:ss";

        [Fact]
        public void ActiveListsShowTheirConnections()
        {
            var clients = new ActiveClientCollection
            {
                new ActiveClient { ClientKey = "c1", MachineName = "pc1.corp.example", UserCategory = UserCategoryEnum.group }
            };
            var hosts = new ActiveHostCollection
            {
                new ActiveHost { MasterKey = "m1", MasterName = "admin.corp.example", ApplicationName = "Proxy Master", UserCategory = UserCategoryEnum.access }
            };

            Assert.True(clients.ClientExists("c1"));
            Assert.False(clients.ClientExists("c2"));
            Assert.Equal("pc1", clients[0].MachineNameDisplay);
            Assert.Equal("Group", clients[0].UserCategoryDisplay);
            Assert.True(hosts.MasterExists("m1"));
            Assert.False(hosts.MasterExists("M1"));
            Assert.Equal("admin", hosts[0].MasterNameDisplay);
            Assert.Equal("Access", hosts[0].UserCategoryDisplay);
            Assert.Equal("Master", hosts[0].MasterTitle);
            Assert.Equal("application-master-connection  mc", hosts[0].MasterIcon);
        }

        [Fact]
        public void HostAndClientNamesFallBack()
        {
            var host = new ActiveHost { MasterName = "", IpAddress = "10.0.0.4", ApplicationName = "Viewer" };
            Assert.Equal("10.0.0.4", host.MasterNameDisplay);
            Assert.Equal("Remote Desktop", host.MasterTitle);
            Assert.Equal("application-connection  pcw", host.MasterIcon);
            host.MasterName = "plainname";
            Assert.Equal("plainname", host.MasterNameDisplay);
            Assert.Equal("pc2", new ActiveClient { MachineName = "pc2" }.MachineNameDisplay);
        }

        [Fact]
        public void ConcurrentUsersFormatTheirRow()
        {
            var id = Guid.NewGuid();
            var user = new ActiveConcurrentUser { ConcurrentId = id, UserCategory = UserCategoryEnum.access, StartTime = Start, DateTimeFormat = Format };
            Assert.Equal(id.ToString(), user.ConcurrentIdKey);
            Assert.Equal("Access", user.UserCategoryDisplay);
            Assert.Equal("2026-05-06 07:08:09", user.StartTimeDisplay);

            var detail = new ActiveConcurrentUserDetail { HostKey = "h1", ApplicationName = "Gateway Service", TotalInputControlCount = 2 };
            Assert.Equal("Master", detail.TargetConnection);
            Assert.StartsWith("Remote Desktop Services<p title=\"License in use\"", detail.Group);
            detail.TotalDataServiceCount = 1;
            Assert.Equal("Remote Desktop Services", detail.Group);
            detail.IRP = true;
            Assert.Equal("Gateway Service", detail.Group);
            detail.HostKey = null;
            Assert.Equal("Client", detail.TargetConnection);
        }

        [Fact]
        public void ServicesShowServiceProtocolAndInputControl()
        {
            var hostService = new ActiveHostService { Protocol = "TCP", Port = 5500, EnumService = HostService.HostAccess, StartTime = Start, DateTimeFormat = Format };
            Assert.Equal("TCP|5500", hostService.ProtocolDisplay);
            Assert.Equal("Host Access", hostService.EnumServiceDisplay);
            Assert.Equal("2026-05-06 07:08:09", hostService.StartTimeDisplay);
            hostService.Port = null;
            Assert.Equal("TCP", hostService.ProtocolDisplay);

            var master = new ActiveMasterService { Protocol = "SSL", Port = 443, EnumService = HostService.HostAccess, HasInputControl = true };
            Assert.Equal("SSL|443", master.ProtocolDisplay);
            Assert.Equal("Yes", master.InputControlDisplay);
            Assert.Equal("Host Access", master.EnumServiceDisplay);
            master.EnumService = (HostService)7;
            Assert.Equal(string.Empty, master.InputControlDisplay);
        }

        [Fact]
        public void RecordingAndControlConnectionTexts()
        {
            var recording = new ActiveRecording { StartTime = Start, DateTimeFormat = Format, NewRelativeStopTime = 90 };
            Assert.Equal("2026-05-06 07:08:09", recording.StartTimeDisplay);
            Assert.Equal("2026-05-06 08:38:09", recording.RelativeStopTimeDisplay);

            var workstation = new Guid("aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee");
            var connection = new HostControlConnection
            {
                HostName = "HOST1", Protocol = "TCP", Port = 2303, IpAddress = "10.0.0.7", WorkstationId = workstation,
                IsControlConnection = true, HostStatus = 0x2746, Transience = 4, StartTime = Start, DateTimeFormat = Format
            };
            Assert.Equal("HOST1 via TCP|2303 at 10.0.0.7", connection.HostNameKey);
            Assert.Contains("DisconnectService('{aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee}')", connection.HostNameKeyExt);
            Assert.Equal("Yes", connection.ControlConnectionDisplay);
            Assert.Equal("No", connection.IsConnectedDisplay);
            Assert.Equal("No", connection.IsInboundDisplay);
            Assert.Equal("0x2746", connection.HostStatusDisplay);
            Assert.Equal("Host for Transient VDI", connection.TransienceType);
            Assert.Equal("2026-05-06 07:08:09", connection.StartTimeDisplay);
        }

        [Theory]
        [InlineData(-4, "Host for Transient VDI Recordings")]
        [InlineData(-3, "Transient Host Recordings")]
        [InlineData(-2, "Host on Demand Recordings")]
        [InlineData(-1, "Host for Terminal Service Recordings")]
        [InlineData(0, "Installed Host")]
        [InlineData(1, "Host for RDS")]
        [InlineData(2, "Session Host on Demand")]
        [InlineData(3, "Host")]
        [InlineData(5, "Pinned Host on Demand")]
        [InlineData(6, "Host")]
        public void TransienceIsDescribedTheSameForConnectionsAndSessions(int transience, string label)
        {
            Assert.Equal(label, new HostControlConnection { Transience = transience }.TransienceType);
            Assert.Equal(label, new UserSession { Transience = transience }.ConnLabel);
        }

        [Fact]
        public void DashboardHostShowsConnectionState()
        {
            var host = new DashboardUserHost { ConnectionCount = 2, Enc = true };
            Assert.Equal("on", host.ConnStatusImage);
            Assert.Equal("green", host.ConnStatusColor);
            Assert.Equal("on", host.EncImage);
            Assert.Equal(string.Empty, host.RecImage);

            host.ConnectionCount = 0;
            host.LastStatus = LastHostStatus.Connected;
            Assert.Equal(string.Empty, host.ConnStatusImage);
            Assert.Equal("yellow", host.ConnStatusColor);
            host.LastStatus = (LastHostStatus)3;
            Assert.Equal("grey", host.ConnStatusColor);
        }
    }
}
