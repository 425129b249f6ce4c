/*
 * Describes one control connection of a host for display: its ids, host name and address, protocol
 * and port, state flags, status word, transience code and start time. The caller sets these
 * values, and each getter-only property formats them into text when read. Several of these
 * properties chain: HostNameKey uses ProtocolDisplay, and HostNameKeyExt builds on HostNameKey.
 */
using System;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    public class HostControlConnection : ProxyWebBase
    {


        public Guid Id         // cannot be set by database query due to encryption
        { get; set; }

        public Guid GatewayId   // cannot be set by database query due to encryption
        { get; set; }

        public Guid WorkstationId   // cannot be set by database query due to encryption
        { get; set; }

        public string HostNameKey
        { 
            get
            {
                return HostName + " via " + this.ProtocolDisplay + " at " + IpAddress; 
            }
        }

        /// <summary>
        /// Appends an HTML anchor whose click handler passes WorkstationId in the "B" format, a
        /// brace-wrapped GUID, to the page script DisconnectService. The result is markup, not
        /// plain text.
        /// </summary>
        public string HostNameKeyExt
        {
            get
            {
                return HostNameKey +
                    " <a href=\"javascript:void(0)\" onclick=\"this.blur();DisconnectService('" + WorkstationId.ToString("B") + "');\" class=\"k-link\">Disconnect</a>";

            }
        }

        public string HostName
        { get; set; }

        public string IpAddress
        { get; set; }

        public string Protocol
        { get; set; }

        public int Port
        { get; set; }

        public string ProtocolDisplay
        {
            get
            {
                return Protocol + "|" + Port.ToString();
            }
        }
  
        public bool IsEncrypted
        { get; set; }

        public bool IsControlConnection
        { get; set; }

        public string ControlConnectionDisplay
        { 
            get
            {
                return (IsControlConnection ? "Yes" : "No");
            }
        }

        public bool IsConnected
        { get; set; }

        public string IsConnectedDisplay
        {
            get
            {
                return IsConnected ? "Yes" : "No";
            }
        }

        public bool IsInbound
        { get; set; }

        public string IsInboundDisplay
        {
            get
            {
                return IsInbound ? "Yes" : "No";
            }
        }
        
        public long HostStatus
        { get; set; }

        public string HostStatusDisplay
        {
            get 
            {
                // The hexadecimal is lowercase and unpadded: HostStatus 255 gives "0xff" and 0
                // gives "0x0".
                return "0x" + HostStatus.ToString("x");
            }
        }

        public int Transience
        { get; set; }

        public string TransienceType
        {
            get
            {
                // The text comes from the same shared transience helper that UserSession.ConnLabel
                // uses.
                return ProxyUtils.GetTransienceDescriptionString(Transience);
            }
        }

        public DateTime StartTime         // cannot be set by database query due to encryption
        { get; set; }

        public string DateTimeFormat      // cannot be set by database query due to encryption
        { get; set; }

        public string StartTimeDisplay
        { 
            get 
            {
                // The text is produced on each read from StartTime and DateTimeFormat, so both
                // must be set before this is shown.
                return ProxyUtils.ToDateTimeString(StartTime, DateTimeFormat);
            }
        }

        public string DisconnectConn
        { get; set; }
    }

}
