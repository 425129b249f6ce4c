/*
 * Holds one configuration key/value pair; the key can be set only through the two-argument
 * constructor, while the value stays writable.
 */
namespace Proxy.Entity.Common
{
    using System;

    public class ProxyConfig : ProxyWebBase
    {
        #region ctors

        public ProxyConfig()
        {
        }

        public ProxyConfig(string key, string value)
        {
            this.ConfigKey = key;
            this.ConfigValue = value;
        }

        #endregion

        #region properties

        public String ConfigKey { get; private set; }
        public String ConfigValue { get; set; }

        #endregion
    }
}
