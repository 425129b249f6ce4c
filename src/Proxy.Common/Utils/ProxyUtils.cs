/*
 * Text helpers shared by the entities: HTML encoding of what a page shows, the "Name=Value" tag
 * form, ids, and the display texts of account types, user categories, services, host status,
 * host transience and dates.
 */
using System;
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Proxy.Common.Enums;

namespace Proxy.Common.Utils
{
    public static class ProxyUtils
    {
        public static string EncodeString(string value)
        {
            return WebUtility.HtmlEncode(value);
        }

        public static string DecodeString(string value)
        {
            return WebUtility.HtmlDecode(value);
        }

        /// <summary>
        /// Escapes the separator ';' (and the escape character) so that names can be joined by ';'.
        /// </summary>
        public static string EscapeString(string value)
        {
            return value?.Replace("\\", "\\\\").Replace(";", "\\;");
        }

        /// <summary>
        /// The name of a "Name=Value" tag: all before the first '='.
        /// </summary>
        public static string ExtractTagName(string tag)
        {
            int separator = tag?.IndexOf('=') ?? -1;
            return separator < 0 ? tag : tag.Substring(0, separator);
        }

        /// <summary>
        /// The value of a "Name=Value" tag: all after the first '=', empty where there is none.
        /// </summary>
        public static string ExtractTagValue(string tag)
        {
            int separator = tag?.IndexOf('=') ?? -1;
            return separator < 0 ? string.Empty : tag.Substring(separator + 1);
        }

        public static string GetMd5Hash(string input)
        {
            return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(input ?? string.Empty)));
        }

        public static string GetAccountTypeDisplay(ProxyAccountType accountType)
        {
            return Enum.IsDefined(accountType) ? accountType.ToString() : ProxyAccountType.Unknown.ToString();
        }

        public static string GetUserCategoryDisplay(UserCategoryEnum userCategory)
        {
            string name = userCategory.ToString();
            return char.ToUpperInvariant(name[0]) + name.Substring(1);
        }

        public static string GetLastStatusString(int lastStatus, bool lastStatusIsControlConnection)
        {
            string status = lastStatus == 0 ? "OK" : "0x" + lastStatus.ToString("x");
            return lastStatusIsControlConnection ? status + " (control connection)" : status;
        }

        public static string GetTransienceDescriptionString(int transience)
        {
            switch (transience)
            {
                case -4:
                    return "Host for Transient VDI Recordings";
                case -2:
                    return "Host on Demand Recordings";
                case -1:
                    return "Host for Terminal Service Recordings";
                case 0:
                    return "Installed Host";
                case 1:
                    return "Host for RDS";
                case 2:
                    return "Session Host on Demand";
                case 4:
                    return "Host for Transient VDI";
                case 5:
                    return "Pinned Host on Demand";
                default:
                    if (transience < 0)
                    {
                        return "Transient Host Recordings";
                    }
                    return "Host";
            }
        }

        /// <summary>
        /// The service's name in words, e.g. HostAccess as "Host Access".
        /// </summary>
        public static string ServiceDisplay(HostService service)
        {
            return Regex.Replace(service.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }

        public static string ToDateTimeString(DateTime value, string format)
        {
            return value.ToString(format, CultureInfo.CurrentCulture);
        }
    }
}
