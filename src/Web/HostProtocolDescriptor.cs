/*
 * Describes one host protocol endpoint for display and editing: enabled state, configured and
 * actual port, address, status code and an address-restriction list. PortDisplay and
 * PrimaryAddressDisplay each pick localized text from these fields in a fixed priority order.
 * HostRestriction converts in both directions between the comma-separated HostRestrictionsList
 * plus HostAccessMode and an AddressRestriction object. Reading uses ParseRestrictionEntries, and
 * assigning uses ToRestrictionEntriesList.
 */
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Proxy.Entity.Web
{
    public class HostProtocolDescriptor : ProxyWebBase
    {
        /// <summary>
        /// Any value above zero makes PortDisplay report a dynamic port instead of Port.
        /// </summary>
        public int Transience { get; set; }

        public bool IsTSTemplateMode { get; set; }

        public string BrowserLocale { get; set; }

        /// <summary>
        /// ActualPort and FullAddress feed only the address description, while Port is what
        /// PortDisplay shows.
        /// </summary>
        public int ActualPort { get; set; }

        public string FullAddress { get; set; }

        public int Port { get; set; }
        /// <summary>
        /// Priority order: disabled gives the standard-port text; template mode or Transience &gt;
        /// 0 gives the dynamic text; Port 0 gives the standard text; otherwise the number is shown.
        /// Example: enabled, Transience 0, Port 5500 gives "5500".
        /// </summary>
        public string PortDisplay
        {
            get
            {
                if (IsEnabled)
                {
                    if (IsTSTemplateMode || Transience > 0)
                    {
                        return Localize.LocalizeString("IDS_PORT_DYNAMIC", BrowserLocale);
                    }
                    if (Port == 0)
                    {
                        return Localize.LocalizeString("IDS_PORT_STANDARD", BrowserLocale);
                    }
                    return Port.ToString();
                }
                return Localize.LocalizeString("IDS_PORT_STANDARD", BrowserLocale);
            }
        }

        public bool IsEnabled { get; set; }

        public string PrimaryAddress { get; set; }
        /// <summary>
        /// Priority order: not enabled, then template mode, then a nonzero Status, then a non-empty
        /// FullAddress. When all of these fall through, the result is an empty string, not a
        /// localized message.
        /// </summary>
        public string PrimaryAddressDisplay
        {
            get
            {
                if (IsEnabled)
                {
                    if (IsTSTemplateMode)
                    {
                        return Localize.LocalizeString("IDS_PROTOCOL_DESCRIPTION_DYNAMIC", BrowserLocale);
                    }
                    if (Status != 0)
                    {
                        // Status is shown as lowercase hex. Example: 255 gives "0xff", and -1
                        // gives "0xffffffff".
                        return string.Format(Localize.LocalizeString("IDS_PROTOCOL_ERROR", BrowserLocale), "0x" + Status.ToString("x"));
                    }
                    if(!string.IsNullOrEmpty(FullAddress))
                    {
                        // The format string receives ActualPort as argument 0 and FullAddress as
                        // argument 1.
                        return string.Format(Localize.LocalizeString("IDS_PROTOCOL_DESCRIPTION2", BrowserLocale), ActualPort, FullAddress);
                    }
                    return string.Empty;
                }
                return Localize.LocalizeString("IDS_PROTOCOL_NOTENABLED", BrowserLocale);
            }
        }

        public string ProtocolName { get; set; }

        public long ImageQuality { get; set; }

        public AccessMode HostAccessMode { get; set; }

        public AccessMode HostAccessModeOrig { get; set; }

        public string HostRestrictionsList { get; set; }

        public string HostRestrictionsListDenied { get; set; }

        public string HostRestrictionsListGranted { get; set; }

        public string HostRestrictionsListOrig { get; set; }

        /// <summary>
        /// Delegates parsing to ProxySetting.ParseNetwork on every read. Nothing is cached.
        /// </summary>
        public Dictionary<int, string> HostRestrictionsEnumerator
        {
            get
            {
                return ProxySetting.ParseNetwork(HostRestrictionsList);
            }
        }

        public int Status { get; set; }


        /// <summary>
        /// The getter builds a new AddressRestriction on each read. Edits to the returned object do
        /// not reach this descriptor unless it is assigned back through the setter.
        /// </summary>
        public AddressRestriction HostRestriction
        {
            get
            {
                AddressRestriction restriction = new AddressRestriction();
                restriction.AccessMode = HostAccessMode;
                restriction.RestrictionEntries = ParseRestrictionEntries(HostAccessMode, HostRestrictionsList);
                restriction.NetworkTarget = NetworkTarget.NT_PROXY;
                restriction.Protocol = string.Empty;
                return restriction;
            }
            set
            {
                HostAccessMode = value.AccessMode;
                // Only entries whose RestrictionIdentifier equals the int value of the new
                // AccessMode are kept. Entries tagged with another mode are dropped from
                // HostRestrictionsList.
                HostRestrictionsList = ToRestrictionEntriesList(value.RestrictionEntries.Where(t => t.RestrictionIdentifier == (int)value.AccessMode).ToList());
            }
        }

        public RestrictionEntryCollection ParseRestrictionEntries(AccessMode accessMode, string entriesList)
        {
            RestrictionEntryCollection retList = new RestrictionEntryCollection();
            if (!string.IsNullOrEmpty(entriesList))
            {
                string[] items = entriesList.Split(',');
                int tempIndex = 1;
                foreach (string t in items)
                {
                    if (accessMode == AccessMode.AE_DENIED)
                    {
                        retList.Add(new RestrictionEntry()
                        {
                            Index = tempIndex++,
                            RestrictionIdentifier=(int)accessMode,
                            RestrictionDisplay = Localize.LocalizeString("IDS_ITEM_DENIED", BrowserLocale),
                            RestrictionAddress=t
                        });
                    }
                    else
                    {
                        retList.Add(new RestrictionEntry()
                        {
                            Index = tempIndex++,
                            RestrictionIdentifier=(int)accessMode,
                            RestrictionDisplay = Localize.LocalizeString("IDS_ITEM_GRANTED", BrowserLocale),
                            RestrictionAddress=t
                        });
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Joins addresses with commas. Example: "a" and "b" give "a,b", and an empty list gives an
        /// empty string. TrimEnd removes every trailing comma, so an empty last address leaves no
        /// trace.
        /// </summary>
        private string ToRestrictionEntriesList(List<RestrictionEntry> coll)
        {
            StringBuilder sb = new StringBuilder();
            if (coll.Count > 0)
            {
                foreach (var item in coll)
                {
                    sb.Append(item.RestrictionAddress + ",");
                }
            }

            if (sb.ToString().EndsWith(","))
                return sb.ToString().TrimEnd(',');

            return sb.ToString();
        }
    }
}
