/*
 * Holds one poll schedule row and derives its display and form values from the raw Protocol and
 * Address strings. Protocol is either a bare name or "name|port", and ProtocolDisplay, PortDisplay
 * and ProtocolSelection split it on '|'. Address is sorted into a PollingNetworkType by the ':',
 * '.' and '(' characters it contains, and IPAddress and IPAddressCount split an "address(count)"
 * form. Localized text uses BrowserLocale, and the derived getters need Protocol and Address to be
 * non-null.
 */
using System;
using Proxy.Common.Enums;
using static Proxy.Common.Resources.LocalizeManager;

namespace Proxy.Entity.Web
{
    public class GatewayPollSchedule : ProxyWebBase
    {
        private SortListItemCollection _ddlValues;


        public string Key { get; set; }

        public string Address { get; set; }

        public string Protocol { get; set; }

        //Actual protocol or TCP, IP
        public string ProtocolDisplay
        {
            get
            {
                // One part means no port, so only the name is localized: exactly "IP" gives the IP
                // text and any other value gives the TCP text.
                var parts = Protocol.Split('|');

                 if(parts.Length == 1)
                 {
                     if (Protocol.Equals("IP"))
                         return Localize.LocalizeString("IDS_PROTOCOL_IP", this.BrowserLocale);
                     else
                         return Localize.LocalizeString("IDS_PROTOCOL_TCP", this.BrowserLocale); 
            }

                var port = 0;
                // TryParse leaves port at 0 when the text after '|' is not a number, so "TCP|abc"
                // shows port 0; anything after a second '|' is ignored.
                int.TryParse(Protocol.Split('|')[1], out port);
                string newProtocol = string.Empty;
                
                if(Protocol.Split('|')[0].Equals("IP"))                    
                    newProtocol = Localize.LocalizeString("IDS_PROTOCOL_IP", this.BrowserLocale);
                else
                    newProtocol = Localize.LocalizeString("IDS_PROTOCOL_TCP", this.BrowserLocale);

                // For "TCP|5500" the format string receives the localized TCP text and 5500.
                return string.Format
                    (
                        Localize.LocalizeString("IDS_FMT_WORKSTATION_DETAILS", this.BrowserLocale),
                        newProtocol,
                        port
                    );



            }
        }

        //Actual protocol or standard
        public string PortDisplay
        {
            get
            {
                var parts = Protocol.Split('|');
                // Without a '|' there is no explicit port, so the standard-port text is shown
                // instead of a number.
                if (parts.Length == 1)
                    return Localize.LocalizeString("IDS_PORT_STANDARD", this.BrowserLocale);


                int port = 0;
                // "IP|1234" returns "1234"; an unparsable port returns "0".
                int.TryParse(Protocol.Split('|')[1], out port);
                return port.ToString();
            }
        }

        public string ProtocolSelection
        {
            get
            {
                // Strips any port so the result can match the "IP" and "TCP" values in
                // ProtocolItems.
                var parts = Protocol.Split('|');
                if (parts.Length == 1)
                    return Protocol;

                return Protocol.Split('|')[0];
            }
        }

        public int Running { get; set; }

        public string RunningDisplay
        {
            get
            {
                // Any nonzero value counts as running.
                if (Running == 0)
                    return "No";
                else
                    return "Yes";
            }
        }

        public string RunningAddress { get; set; }

        public GatewaySchedule PollSchedule { get; set; }


        public string PollScheduleDisplay
        {
            // PollSchedule must be assigned before this is read.
            get { return this.PollSchedule.DisplaySchedule;  }                        
        }

        public string NextScheduled
        {
            get
            {
                return string.Empty;
            }
        }

        public bool EditPermission { get; set; }


        /// <summary>
        /// Gets or sets the browser locale
        /// </summary>
        public string BrowserLocale
        {
            get;
            set;
        }

        public SortListItemCollection ProtocolItems
        {
            get
            {
                // The list is built once per instance, with the BrowserLocale set at first read,
                // and later locale changes do not rebuild it.
                if (_ddlValues == null)
                {

                    SortListItemCollection values = new SortListItemCollection();
                    values.Add(new SortListItem() { Text = Localize.LocalizeString("IDS_PROTOCOL_IP", this.BrowserLocale), Value = "IP" });
                    values.Add(new SortListItem() { Text = Localize.LocalizeString("IDS_PROTOCOL_TCP", this.BrowserLocale), Value = "TCP" });
                    _ddlValues = values;
                }

                return _ddlValues;
            }
        }



        public PollingNetworkType PollingNetworkType
        {
            get
            {
                // The ':' check runs first, so any address with a colon counts as IPv6 even if it
                // also has dots; only the exact strings "FF05::1" and "FF02::1" map to the two
                // IPv6 broadcast types.
                if(Address.IndexOf(":") != -1)
                {
                    if (Address.Equals("FF05::1"))
                        return PollingNetworkType.BroadcastIPV6SiteLocal;

                    if (Address.Equals("FF02::1"))
                        return PollingNetworkType.BroadcastIPV6LinkLocal;

                    return PollingNetworkType.IPV6Single;
                }

                if(Address.IndexOf(".") != -1)
                {
                    if (Address.IndexOf("(") != -1)
                        return PollingNetworkType.ScanIPV4Range;


                    return PollingNetworkType.BroadcastIPV4;
                }

                // With neither ':' nor '.', the protocol decides: "IP" gives BroadcastIPV4 and
                // anything else, such as an empty Address with "TCP", gives ScanIPV4Range.
                if(Protocol.Equals("IP"))
                        return PollingNetworkType.BroadcastIPV4;
                
                return PollingNetworkType.ScanIPV4Range;
            }
        }

        public string IPAddress
        {
            get
            {
                if (Address.IndexOf(":") != -1)
                    return this.Address;

                if (Address.IndexOf(".") != -1)
                {
                    if (Address.IndexOf("(") != -1)
                        return Address.Substring(0, Address.IndexOf("("));

                    return Address;
                }

                return string.Empty;
            }
        }

        public string IPAddressCount
        {
            get
            {
                if (Address.IndexOf(".") != -1)
                {
                    if (Address.IndexOf("(") != -1)
                        return Address.Substring(Address.IndexOf("(") + 1, Address.IndexOf(")") - (Address.IndexOf("(") + 1));
                }


                return string.Empty;
            }
        }

        public bool BroadcastIPV4
        {
            // Each flag re-runs the Address classification on every read, and its paired Value
            // getter returns the enum member's GetHashCode result, which does not depend on this
            // instance.
            get { return this.PollingNetworkType == PollingNetworkType.BroadcastIPV4; }
        }


        public int BroadcastIPV4Value
        {
            get { return PollingNetworkType.BroadcastIPV4.GetHashCode(); }
        }

        public bool ScanIPV4Range
        {
            get { return this.PollingNetworkType == PollingNetworkType.ScanIPV4Range; }
        }

        public int ScanIPV4RangeValue
        {
            get { return PollingNetworkType.ScanIPV4Range.GetHashCode(); }
        }

        public bool BroadcastIPV6LinkLocal
        {
            get { return this.PollingNetworkType == PollingNetworkType.BroadcastIPV6LinkLocal; }
        }

        public int BroadcastIPV6LinkLocalValue
        {
            get { return PollingNetworkType.BroadcastIPV6LinkLocal.GetHashCode(); }
        }

        public bool BraodcastIPV6SiteLocal
        {
            get { return this.PollingNetworkType == PollingNetworkType.BroadcastIPV6SiteLocal; }
        }

        public int BraodcastIPV6SiteLocalValue
        {
            get { return PollingNetworkType.BroadcastIPV6SiteLocal.GetHashCode(); }
        }

        public bool IPV6Single
        {
            get { return this.PollingNetworkType == PollingNetworkType.IPV6Single; }
        }

        public int IPV6SingleValue
        {
            get { return PollingNetworkType.IPV6Single.GetHashCode(); }
        }

    }
}
