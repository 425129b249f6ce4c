/*
 * JSON helpers of the settings pages.
 */
using Newtonsoft.Json.Linq;

namespace Proxy.Common.Utils
{
    public class ProxyJsonUtils
    {
        /// <summary>
        /// Reads the additional gateways setting, a JSON array of gateway objects, into list and count;
        /// an empty setting leaves both as they are.
        /// </summary>
        public void ParseAdditionalGateways(string json, ref JArray list, ref int count)
        {
            if (string.IsNullOrWhiteSpace(json))
            {
                return;
            }
            list = JArray.Parse(json);
            count = list.Count;
        }
    }
}
