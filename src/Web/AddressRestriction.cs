using System;
using System.Linq;
using Proxy.Common.Enums;
using Proxy.Common.Utils;
using static Proxy.Common.Resources.LocalizeManager;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Defines an AddressRestriction
    /// </summary>
    public class AddressRestriction : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets the protocol.
        /// </summary>
        public string Protocol { get; set; }

        /// <summary>
        /// Gets or sets the network target.
        /// </summary>
        public NetworkTarget NetworkTarget { get; set; }

        /// <summary>
        /// Gets or sets the access mode.
        /// </summary>
        public AccessMode AccessMode { get; set; }

        /// <summary>
        /// Gets or sets the restrictions entries.
        /// </summary>
        public RestrictionEntryCollection RestrictionEntries { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddressRestriction"/> class.
        /// </summary>
        public AddressRestriction()
        {
        }
    }

    /// <summary>
    /// Defines a Restriction Entry
    /// </summary>
    public class RestrictionEntry : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Gets or sets the restriction identifier.
        /// </summary>
        public int RestrictionIdentifier { get; set; }
        /// <summary>
        /// Gets or sets the restriction display.
        /// </summary>
        public string RestrictionDisplay { get; set; }
        /// <summary>
        /// Gets or sets the restriction address.
        /// </summary>
        public string RestrictionAddress { get; set; }
    }

    /// <summary>
    /// Defines a collection of Restriction Entries.
    /// </summary>
    public class RestrictionEntryCollection : ProxyCollectionBase<RestrictionEntry>
    {
    }

    /// <summary>
    /// Defines an EncryptionItem
    /// </summary>
    public class EncryptionItem : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets the encryption code.
        /// </summary>
        public string EncCode { get; set; }

        /// <summary>
        /// Gets or sets the encryption description.
        /// </summary>
        public string EncDescription { get; set; }
    }

    /// <summary>
    /// Defines an collection of encryption items.
    /// </summary>
    public class EncryptionItemCollection : ProxyCollectionBase<EncryptionItem>
    {
    }

    /// <summary>
    /// Defines a ProtocolBinding
    /// </summary>
    public class ProtocolBindings : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets the protocol.
        /// </summary>
        public string Protocol{ get; set; }
        /// <summary>
        /// Gets or sets a value indicating if all are selected.
        /// </summary>
        public bool AllSelected { get; set; }
        /// <summary>
        /// Gets or sets the binding entries.
        /// </summary>
        public ProtocolBindingItemCollection BindingEntries{ get; set; }
    }

    /// <summary>
    /// Defines a ProtocolBindingItem
    /// </summary>
    public class ProtocolBindingItem : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Gets or sets the IP Address.
        /// </summary>
        public string IPAddress { get; set; }
        /// <summary>
        /// Gets or sets the IsSelected property.
        /// </summary>
        public bool IsSelected { get; set; }
    }

    /// <summary>
    /// Defines a collection of restriction entries.
    /// </summary>
    public class ProtocolBindingItemCollection : ProxyCollectionBase<ProtocolBindingItem>
    {
    }


    /// <summary>
    /// Defines a NetworkItem.
    /// </summary>
    public class NetworkItem : ProxyWebBase
    {
        /// <summary>
        /// Parses the network item.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="networkValue">The network value.</param>
        /// <param name="nTarget">The table type.</param>
        /// <returns>The network item.</returns>
        public static NetworkItem ParseNetworkItem(int index, string networkValue, NetworkTarget nTarget)
        {
            var networkItemType = default(NetworkItemType);
            var ip = string.Empty;
            var subnetMask = string.Empty;
            int? count = null;
            int? subnetMaskV6 = null;

            if (networkValue.Contains(":") && networkValue.Contains("/"))
            {
                networkItemType = NetworkItemType.IPV6Subnet;
                int netValue;
                int.TryParse(networkValue.Substring(networkValue.IndexOf("/") + 1), out netValue);
                subnetMaskV6 = netValue;
                ip = networkValue.Substring(0, networkValue.IndexOf("/"));
            }
            else if (networkValue.Contains(":"))
            {
                networkItemType = NetworkItemType.IPV6Standard;
                ip = networkValue;
            }
            else if (networkValue.Contains(".") && networkValue.Contains("(") && networkValue.Contains(")"))
            {
                networkItemType = NetworkItemType.IPV4Batch;
                int c;
                if (int.TryParse(networkValue.Substring(networkValue.IndexOf("(") + 1,
                   networkValue.IndexOf(")") - networkValue.IndexOf("(") - 1), out c))
                {
                    count = c;
                }
                ip = networkValue.Substring(0, networkValue.IndexOf("("));
            }
            else if (networkValue.Contains(".") && networkValue.Contains("[") && networkValue.Contains("]"))
            {
                networkItemType = NetworkItemType.IPV4Subnet;
                subnetMask = networkValue.Substring(networkValue.IndexOf("[") + 1,
                    networkValue.IndexOf("]") - networkValue.IndexOf("[") - 1);
                ip = networkValue.Substring(0, networkValue.IndexOf("["));
            }
            else if (networkValue.Contains("."))
            {
                networkItemType = NetworkItemType.IPV4Standard;
                ip = networkValue;
            }

            return new NetworkItem()
            {
                Index = index,
                Count = count,
                NetworkItemType = networkItemType,
                IpAddress = ip,
                IPVMask = subnetMask,
                IPV6Mask = subnetMaskV6,
                NetworkTarget = nTarget
            };
        }

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Gets or sets the network item type.
        /// </summary>
        public NetworkItemType NetworkItemType { get; set; }
        /// <summary>
        /// Gets or sets the IP address.
        /// </summary>
        public string IpAddress { get; set; }
        /// <summary>
        /// Gets or sets count count.
        /// </summary>
        public int? Count { get; set; }
        /// <summary>
        /// Gets or sets the IP v4 subnet mask.
        /// </summary>
        public string IPVMask { get; set; }
        /// <summary>
        /// Gets or sets the IP v6 subnet.
        /// </summary>
        public int? IPV6Mask { get; set; }
        /// <summary>
        /// Gets or sets the network target.
        /// </summary>
        public NetworkTarget NetworkTarget { get; set; }

        /// <summary>
        /// Gets the network item string.
        /// </summary>
        public string NetworkItemString
        {
            get
            {
                if (NetworkItemType == NetworkItemType.IPV4Standard) // "address"
                {
                    return IpAddress;
                }
                else if (NetworkItemType == NetworkItemType.IPV4Subnet) // "address[subnet mask]"
                {
                    return IpAddress + "[" + IPVMask + "]";
                }
                else if (NetworkItemType == NetworkItemType.IPV4Batch) // "address(count)"
                {
                    return IpAddress + "(" + Count + ")";
                }
                else if (NetworkItemType == NetworkItemType.IPV6Standard) // "address"
                {
                    return IpAddress;
                }
                else if (NetworkItemType == NetworkItemType.IPV6Subnet) // "address/prefix length"
                {
                    return IpAddress + "/" + IPV6Mask;
                }

                return null;
            }
        }
    }
}
