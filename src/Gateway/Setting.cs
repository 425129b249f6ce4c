/*
 * A ProxyBase entity pairing an optional header with a collection of SettingItem rows.
 */
using Proxy.Entity.Gateway;

namespace Proxy.Entity.Gateway
{
    public class Setting : ProxyBase
    {
        public bool DisplayHeader { get; set; }

        public string Header { get; set; }

        public SettingItemCollection Items { get; set; }
    }
}
