/*
 * String host setting. EncodedValue passes Value through ProxyUtils.EncodeString on every read,
 * while Value itself stays unencoded.
 */
using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    public class HostStringSettingItem : HostSettingItemBase
    {
        public HostStringSettingItem(string name, HostSettingGroup group, string value)
        {
            Name = name;
            Group = group;
            Value = value;
        }

        public string Value { get; set; }
        public string EncodedValue
        {
            get
            {
                return ProxyUtils.EncodeString(Value);
            }
        }
    }
}
