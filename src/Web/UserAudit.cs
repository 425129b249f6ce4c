using System;
using Proxy.Common.Utils;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class UserAudit : ProxyWebBase
    {
        public Guid HostId
        { get; set; }

        public EventType EventType
        { get; set; }

        public string EventTypeDisplay
        { get; set; }

        public DateTime EventTime
        { get; set; }

        /// <summary>
        /// Since all datetime values are run on the server, they not need to be consistent with the browser's local time format
        /// </summary>
        public string DateTimeFormat
        { get; set; }

        /// <summary>
        /// Return the formatted event time
        /// </summary>
        /// <returns>Formatted date and time string</returns>
        public string EventTimeDisplay
        {
            get
            {
                return ProxyUtils.ToDateTimeString(EventTime, DateTimeFormat);
            }
        }

        public string HostKey
        { get; set; }

        public string UserName
        { get; set; }

        public string StationName
        { get; set; }

        public string MachineName
        { get; set; }

        public string DNSName 
        { get; set; }

        public string HostPIN
        { get; set; }

        public string IpAddress
        { get; set; }

        public string LastKnownIpAddress 
        { get; set; }

        public string Protocol
        { get; set; }

        public int Port
        { get; set; }

        public string SerialNumber
        { get; set; }

        public int HostCRC
        { get; set; }

        public string HostVersion
        { get; set; }

        public string OperatingSystem
        { get; set; }

        public string MacAddress
        { get; set; }

    }


}
