using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using static Proxy.Common.Resources.LocalizeManager;

namespace Proxy.Entity.Web
{
    public class GatewayProtocolDescriptor : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets the browser locale.
        /// </summary>
        public string BrowserLocale { get; set; }

        /// <summary>
        /// Gets or sets the actual port.
        /// </summary>
        public int ActualPort { get; set; }
        /// <summary>
        /// Gets or sets the full address.
        /// </summary>
        public string FullAddress { get; set; }
        /// <summary>
        /// Gets the port.
        /// </summary>
        public int Port { get; set; }
        /// <summary>
        /// Gets the port display.
        /// </summary>
        public string PortDisplay
        {
            get
            {
                if (Port == 0 && (ActualPort == 0 || ActualPort == 2303) ||
                    Port == 2303 || ActualPort == 2303 && Port == 0 ||
                    Port == 443 || ActualPort == 443 && Port == 0)
                {
                    return Localize.LocalizeString("IDS_PORT_STANDARD", BrowserLocale);
                }
                else
                {
                    if (Port > 0)
                        return Port.ToString();
                    else
                        return ActualPort.ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets if the protocol is enabled.
        /// </summary>
        public bool IsEnabled { get; set; }
        /// <summary>
        /// Gets or sets the primary address.
        /// </summary>
        public string PrimaryAddress { get; set; }
        /// <summary>
        /// Gets the primary address display.
        /// </summary>
        public string PrimaryAddressDisplay
        {
            get
            {
                if (IsEnabled)
                {
                    if (Status != 0)
                    {
                        return Convert.ToString(
                            string.Format(Localize.LocalizeString("IDS_PROTOCOL_ERROR", BrowserLocale),
                                    "0x" + Status.ToString("x")));
                    }
                    return Convert.ToString(
                        string.Format(Localize.LocalizeString("IDS_PROTOCOL_DESCRIPTION2", BrowserLocale),
                            ActualPort,
                            FullAddress));
                }
                return Localize.LocalizeString("IDS_PROTOCOL_NOTENABLED", BrowserLocale);
            }
        }
        /// <summary>
        /// Gets or sets the protocol name.
        /// </summary>
        public string ProtocolName { get; set; }

        /// <summary>
        /// Gets or sets the image quality.
        /// </summary>
        public long ImageQuality { get; set; }
        /// <summary>
        /// Gets or sets the server access mode.
        /// </summary>
        public AccessMode ServerAccessMode { get; set; }

        /// <summary>
        /// Gets or sets the server access mode as on server. If this does not change, we will not save.
        /// </summary>
        public AccessMode ServerAccessModeOrig { get; set; }
        
        /// <summary>
        /// Gets or sets the host server access mode.
        /// </summary>
        public AccessMode ServerAccessModeHost { get; set; }

        /// <summary>
        /// Gets or sets the host server access mode as on server. If this does not change, we will not save.
        /// </summary>
        public AccessMode ServerAccessModeHostOrig { get; set; }

        /// <summary>
        /// Gets or sets the server restrictions list.
        /// </summary>
        public string ServerRestrictionsList { get; set; }
        /// <summary>
        /// Gets or sets the server restrictions list denied.
        /// </summary>
        public string ServerRestrictionsListDenied { get; set; }
        /// <summary>
        /// Gets or sets the server restrictions list granted.
        /// </summary>
        public string ServerRestrictionsListGranted { get; set; }

        /// <summary>
        /// Gets or sets the server restriction list original at start. If this does not change, we will not save.
        /// </summary>
        public string ServerRestrictionsListOrig { get; set; }

        public Dictionary<int, string> ServerRestrictionsEnumerator
        {
            get { return ProxySetting.ParseNetwork(ServerRestrictionsList); }
        }

        /// <summary>
        /// Gets or sets the server restrictions host list.
        /// </summary>
        public string ServerRestrictionsHostList { get; set; }
        /// <summary>
        /// Gets or sets the server restrictions host list denied.
        /// </summary>
        public string ServerRestrictionsHostListDenied { get; set; }
        /// <summary>
        /// Gets or sets the server restrictions host list granted
        /// </summary>
        public string ServerRestrictionsHostListGranted { get; set; }

        /// <summary>
        /// Gets or sets the server restriction hist original at start. If this does not change, we will not save.
        /// </summary>
        public string ServerRestrictionsHostListOrig { get; set; }

        public Dictionary<int, string> ServerRestrictionsHostEnumerator
        {
            get { return ProxySetting.ParseNetwork(ServerRestrictionsHostList); }
        }
        /// <summary>
        /// Gets or sets the startup port.
        /// </summary>
        public string StartupPort { get; set; }

        /// <summary>
        /// Gets or sets the status of the SOK protocol.
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// Gets or sets the server restriction.
        /// </summary>
        public AddressRestriction ServerRestriction 
        {
            get
            {
                return new AddressRestriction()
                {
                    AccessMode = ServerAccessMode,
                    RestrictionEntries = ParseRestrictionEntries(ServerAccessMode, ServerRestrictionsList),
                    NetworkTarget = NetworkTarget.Internal,
                    Protocol = string.Empty
                };
            }
            set
            {
                ServerAccessMode = value.AccessMode;

                ServerRestrictionsList =
                    ToRestrictionEntriesList((from t in value.RestrictionEntries
                     where t.RestrictionIdentifier == (int) value.AccessMode
                     select t).ToList());
            }  
        }

        /// <summary>
        /// Gets or sets the server restrictions host.
        /// </summary>
        public AddressRestriction ServerRestrictionsHost
        {
            get
            {
                return new AddressRestriction()
                {
                    AccessMode = ServerAccessModeHost,
                    RestrictionEntries = ParseRestrictionEntries(ServerAccessModeHost, ServerRestrictionsHostList),
                    NetworkTarget = NetworkTarget.Internal,
                    Protocol = string.Empty
                };
            }
            set
            {
                ServerAccessModeHost = value.AccessMode;
                ServerRestrictionsHostList = ToRestrictionEntriesList(value.RestrictionEntries);
            }
        }

        /// <summary>
        /// Parses the restriction entries.
        /// </summary>
        /// <param name="accessMode">The access mode.</param>
        /// <param name="entriesList">The entries list.</param>
        /// <returns>The address restrictionns.</returns>
        public RestrictionEntryCollection ParseRestrictionEntries(AccessMode accessMode, string entriesList)
        {
            var coll = new RestrictionEntryCollection();
            if (!string.IsNullOrEmpty(entriesList))
            {
                string[] list = entriesList.Split(new char[] { ',' });
                int index = 1;

                foreach (var item in list)
                {
                    if (accessMode == AccessMode.Deny)
                    {
                        coll.Add(new RestrictionEntry()
                        {
                            Index = index++,
                            RestrictionIdentifier = (int)accessMode,
                            RestrictionDisplay = Localize.LocalizeString("IDS_ITEM_DENIED", BrowserLocale),
                            RestrictionAddress = item
                        });
                    }
                    else
                    {
                        coll.Add(new RestrictionEntry()
                        {
                            Index = index++,
                            RestrictionIdentifier = (int)accessMode,
                            RestrictionDisplay = Localize.LocalizeString("IDS_ITEM_GRANTED", BrowserLocale),
                            RestrictionAddress = item
                        });
                    } 
                }
            }

            return coll;
        }

        private string ToRestrictionEntriesList(List<RestrictionEntry> coll)
        {
            var builder = new StringBuilder();

            if (coll.Any())
            {
                foreach (var entry in coll)
                {
                    builder.Append(entry.RestrictionAddress + ",");
                }
            }

            if (builder.ToString().EndsWith(","))
                return builder.ToString().TrimEnd(new char[] { ',' });

            return builder.ToString();
        }

        /// <summary>
        /// Gets or sets the address binding list.
        /// </summary>
        public string AddressBindingList { get; set; }

        /// <summary>
        /// Gets or sets the all local ip addresses list.
        /// </summary>
        public string AllLocalIpAddressesList { get; set; }

        /// <summary>
        /// Parses the address binding list.
        /// </summary>
        /// <param name="baseList">The base list.</param>
        /// <param name="entriesList">The entry list.</param>
        /// <returns>A Protocol Binding Item Collection.</returns>
        private ProtocolBindingItemCollection ParseAddressBindingList(string baseList, string entriesList)
        {
            var coll = new ProtocolBindingItemCollection();

            if (!string.IsNullOrEmpty(entriesList))
            {
                var hashSet = new HashSet<string>();

                var sList = entriesList.Split(new char[] { ',' });
                foreach (var item in sList)
                {
                    hashSet.Add(item);
                }

                var baseEntries = baseList.Split(',');
                foreach (var item in baseEntries)
                {
                    coll.Add(new ProtocolBindingItem
                    {
                        Id = ProxyUtils.GetMd5Hash(item),
                        IPAddress = item,
                        IsSelected = hashSet.Contains(item)
                    });
                }
            }
            else
            {
                var baseEntries = baseList.Split(',');
                foreach (var item in baseEntries)
                {
                    coll.Add(new ProtocolBindingItem
                    {
                        Id = ProxyUtils.GetMd5Hash(item),
                        IPAddress = item,
                        IsSelected = true
                    });
                }
            }

            return coll;
        }
  
        private bool ComputeAllSelected(ProtocolBindingItemCollection bindingEntries)
        {
            bool allSelected = true;

            foreach (var item in bindingEntries)
            {
                if (item.IsSelected == false)
                {
                    allSelected = false;
                    break;
                }
            }

            return allSelected;
        }

        private string ToAddressBindingList(ProtocolBindingItemCollection coll)
        {
            var builder = new StringBuilder();

            if (coll.Count > 0)
            {
                foreach (var item in coll)
                {
                    if (item.IsSelected)
                    {
                        builder.Append(item.IPAddress + ",");
                    }
                }
            }

            if (builder.ToString().EndsWith(","))
                return builder.ToString().TrimEnd(new char[] {','});

            return builder.ToString();
        }

        public ProtocolBindings ProtocolBindings
        {
            get
            {
                var protocolBindingItems = ParseAddressBindingList(AllLocalIpAddressesList,
                                                                AddressBindingList);
                return new ProtocolBindings()
                {
                    BindingEntries = protocolBindingItems,
                    AllSelected = ComputeAllSelected(protocolBindingItems),
                    Protocol = string.Empty, 
                };
            }
            set
            {
                var bindingList = ToAddressBindingList(value.BindingEntries);

                // force change binding
                if ((AddressBindingList.Equals(string.Empty) && !bindingList.Equals(AllLocalIpAddressesList)) ||
                     !AddressBindingList.Equals(string.Empty))
                {
                    AddressBindingList = bindingList;
                    FullAddress = bindingList;
                    PrimaryAddress = bindingList;
                }
            }
        }
    }
}
