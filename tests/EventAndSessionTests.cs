/*
 * Checks the display properties of the event, audit, report and session entities. Entities built
 * with an offset and a format shift their stored UTC times by the offset before formatting. Those
 * given only DateTimeFormat format the time exactly as stored. The remaining assertions cover
 * user, protocol and event-name texts, HTML encoding of grouping columns, duration wording, icon
 * choice, and reading trigger action parameters by name.
 */
using System;
using Proxy.Common.Enums;
using Proxy.Entity.Web;
using Xunit;

namespace Proxy.Entity.Tests
{
    public class EventAndSessionTests
    {
        /// <summary>
        /// 22:30 plus the two-hour Offset crosses midnight, so every shifted display lands on the
        /// next day.
        /// </summary>
        private static readonly DateTime Utc = new DateTime(2026, 1, 2, 22, 30, 0);
        private static readonly TimeSpan Offset = TimeSpan.FromHours(2);
        private const string Format = "yyyy-MM-dd HH:mm";

        [Fact]
        public void EventsShiftTheirTimesByTheLocalOffset()
        {
            var connection = new ProxyEventData(Offset, Format)
            {
                StartTime = Utc, ConnectTime = Utc.AddMinutes(1), EndTime = Utc.AddHours(1),
                MasterUser = "CORP\\Ann", ClientUser = "corp\\ann", EventType = HostService.HostAccess,
                Protocol = "TCP", Port = "2303", StationName = "HOST1", UserCategory = UserCategoryEnum.access
            };

            Assert.Equal("2026-01-03 00:30", connection.StartTimeDisplay);
            Assert.Equal("2026-01-03 00:31", connection.ConnectTimeDisplay);
            Assert.Equal("2026-01-03 01:30", connection.EndTimeDisplay);
            // The client user differs from the master user only in letter case, so only the master
            // user is shown.
            Assert.Equal("CORP\\Ann", connection.UserDisplay);
            Assert.Equal("Host Access", connection.EventTypeDisplay);
            Assert.Equal("TCP|2303", connection.ProtocolDisplay);
            Assert.Equal("HOST1", connection.StationNameDisplay);
            Assert.Equal("Access", connection.UserCategoryDisplay);

            connection.ClientUser = "guest";
            connection.EndTime = null;
            connection.Port = "";
            // A genuinely different client user is appended in parentheses after the master user.
            Assert.Equal("CORP\\Ann (guest)", connection.UserDisplay);
            Assert.Equal(string.Empty, connection.EndTimeDisplay);
            // An empty port drops the "|port" suffix, leaving only the protocol.
            Assert.Equal("TCP", connection.ProtocolDisplay);

            var data = new ProxyConnectionData(Offset, Format) { BeginTime = Utc };
            Assert.Equal("2026-01-03 00:30", data.BeginTimeDisplay);
            Assert.Equal(string.Empty, data.EndTimeDisplay);
            data.EndTime = Utc.AddDays(1);
            Assert.Equal("2026-01-04 00:30", data.EndTimeDisplay);
        }

        [Fact]
        public void LicenseAndRecordingEventsNameTheirEvent()
        {
            var license = new ProxyLicenseEvent(Offset, Format) { LicenseExceedTime = Utc, EventId = 701, UserCategory = UserCategoryEnum.group };
            Assert.Equal("2026-01-03 00:30", license.LicenseExceedTimeDisplay);
            // 701 and 700 map to named license sources, while 699, an id with no mapping, yields
            // an empty string.
            Assert.Equal("Remote Desktop", license.EventIdDisplay);
            Assert.Equal("Group", license.UserCategoryDisplay);
            license.EventId = 699;
            Assert.Equal(string.Empty, license.EventIdDisplay);
            // The parameterless constructor still resolves the event name, because naming does not
            // depend on an offset or format.
            Assert.Equal("Gateway Admin", new ProxyLicenseEvent { EventId = 700 }.EventIdDisplay);

            var recording = new ProxyRecordingEvent(Offset, Format)
            {
                AuditTime = Utc, EventId = 851, FileExtension = "rec", StationName = "HOST1", MachineName = "host1",
                Protocol = "TCP", HostIpAddress = "10.0.0.1"
            };
            Assert.Equal("2026-01-03 00:30", recording.AuditTimeDisplay);
            Assert.Equal("Recording Completed", recording.EventDescripton);
            // The machine name matches the station name apart from case, so it is left out of the
            // group text.
            Assert.Equal("rec (HOST1 via TCP at 10.0.0.1)", recording.GroupColumn);
            recording.MachineName = "<pc>";
            recording.EventId = 1;
            // A distinct machine name is inserted in parentheses after the station name, in
            // HTML-encoded form.
            Assert.Equal("rec (HOST1 (&lt;pc&gt;) via TCP at 10.0.0.1)", recording.GroupColumn);
            Assert.Equal(string.Empty, recording.EventDescripton);
        }

        [Fact]
        public void AuditAndReportsFormatTheirValues()
        {
            // Without an offset, the audit time is formatted exactly as stored.
            Assert.Equal("2026-01-02 22:30", new UserAudit { EventTime = Utc, DateTimeFormat = Format }.EventTimeDisplay);

            var report = new ProxySysInfo
            {
                FileName = "C:\\Reports\\host1.xml", ReportType = HostReportType.SysInfo, SizeBytes = 5000,
                Generated = Utc, DateTimeFormat = Format
            };
            // Each backslash is doubled in the encoded form, while FileNameOnly keeps just the
            // last path segment.
            Assert.Equal("C:\\\\Reports\\\\host1.xml", report.FileNameEncoded);
            Assert.Equal("host1.xml", report.FileNameOnly);
            Assert.Equal("Sys Info", report.ReportTypeDIsplay);
            // 5000 bytes / 1024 = 4.88, which is shown as whole kilobytes: 4 KB.
            Assert.Equal("4 KB", report.SizeDisplay);
            Assert.Equal("2026-01-02 22:30", report.GeneratedDisplay);
            // Casting a raw number selects a report type by its value; 1 displays as Install.
            report.ReportType = (HostReportType)1;
            Assert.Equal("Install", report.ReportTypeDIsplay);
        }

        /// <summary>
        /// Units that come to zero are left out, as in 3605 giving "1 hr 5 sec". 7384 s = 2 × 3600
        /// + 3 × 60 + 4. A fraction below one second still shows as 1 sec, and 45.6 shows as 46.
        /// </summary>
        [Theory]
        [InlineData(0.4, "1 sec")]
        [InlineData(45.6, "46 sec")]
        [InlineData(120, "2 min")]
        [InlineData(185, "3 min 5 sec")]
        [InlineData(3600, "1 hr")]
        [InlineData(3660, "1 hr 1 min")]
        [InlineData(3605, "1 hr 5 sec")]
        [InlineData(7384, "2 hr 3 min 4 sec")]
        public void SessionDurationIsWrittenOut(double seconds, string text)
        {
            Assert.Equal(text, new UserSession { Duration = seconds }.DurationDisplay);
        }

        [Fact]
        public void SessionLabelsIconsAndRecordingGroup()
        {
            var session = new UserSession
            {
                StationName = "HOST<1>", GroupStationName = "Pool", Transience = 0, WorkstationUser = "", StartedBy = "ann&bob",
                MachineName = "pc9", StartTime = Utc, DateTimeFormat = Format, SessionId = new Guid("01234567-89ab-cdef-0123-456789abcdef")
            };

            // Grouping texts are HTML-encoded, whereas DisplayName keeps the raw station name.
            Assert.Equal("HOST&lt;1&gt;", session.StationNameGroup);
            // An empty workstation user is grouped under the fixed Not-Logged-In label.
            Assert.Equal("Not-Logged-In", session.WorkstationUserGroup);
            Assert.Equal("ann&amp;bob", session.StartedByGroup);
            Assert.Equal("HOST<1> @ 2026-01-02 22:30", session.DisplayName);
            // The session key is the GUID in its braced form.
            Assert.Equal("{01234567-89ab-cdef-0123-456789abcdef}", session.SessionKey);
            Assert.Equal("connection-icon", session.ConnIconImage);

            // Each RecordingGrouping picks one source field, and a value outside the enum falls
            // back to the group station name.
            session.RecordingGrouping = RecordingGroupBy.Machine;
            Assert.Equal("pc9", session.RecordingGroup);
            session.RecordingGrouping = RecordingGroupBy.StartedBy;
            Assert.Equal("ann&amp;bob", session.RecordingGroup);
            session.RecordingGrouping = RecordingGroupBy.Windows;
            session.WorkstationUser = "ann";
            Assert.Equal("ann", session.RecordingGroup);
            session.RecordingGrouping = (RecordingGroupBy)9;
            // Transience picks the icon suffix: 0 gives none, 2 gives -hod, -4 gives -vdi and -1
            // gives -ts.
            session.Transience = 2;
            Assert.Equal("Pool", session.RecordingGroup);
            Assert.Equal("connection-icon-hod", session.ConnIconImage);

            session.StationName = null;
            // With no station name, the display name falls back to the session key.
            Assert.Equal("{01234567-89ab-cdef-0123-456789abcdef} @ 2026-01-02 22:30", session.DisplayName);
            Assert.Equal("connection-icon-vdi", new UserSession { Transience = -4 }.ConnIconImage);
            Assert.Equal("connection-icon-ts", new UserSession { Transience = -1 }.ConnIconImage);
        }

        [Fact]
        public void TriggerAlertReadsItsActionParameters()
        {
            // Two parameters share the name "to", and the test expects the first one to win.
            var alert = new TriggerAlertData
            {
                TriggerRule = new TriggerRule
                {
                    RuleType = 28,
                    TriggerActionParams = new TriggerParamCollection
                    {
                        new TriggerParam { ParamName = "to", ParamValue = "ops@example.com" },
                        new TriggerParam { ParamName = "duration", ParamValue = "600" },
                        new TriggerParam { ParamName = "to", ParamValue = "second@example.com" }
                    }
                }
            };

            // Rule type 28 gives the deleted flag the nodisplay class, and rule type 3 below gives
            // an empty modified-flag class.
            Assert.Equal("nodisplay", alert.EventFlagDeletedDisplay);
            Assert.Equal("ops@example.com", alert.EmailTo);
            Assert.Equal(string.Empty, alert.EmailSubject);
            // The duration parameter is read as seconds and returned in minutes: 600 / 60 = 10.
            Assert.Equal(10, alert.RecordingDuration);
            Assert.Equal(string.Empty, alert.RecordingHost);
            alert.TriggerRule.TriggerActionParams[1].ParamValue = "ten";
            // A value that does not parse as a number gives 0.
            Assert.Equal(0, alert.RecordingDuration);
            alert.TriggerRule.RuleType = 3;
            Assert.Equal(string.Empty, alert.EventFlagModifiedDisplay);
        }
    }
}
