/*
 * Example: detects the browser of the user agent given as the first argument and prints its
 * compatibility rows, then builds the settings page of a sample host (one without a valid licence)
 * for a user who may read host settings and prints its groups.
 */
using System;
using Proxy.Common.Enums;
using Proxy.Entity.Common;
using Proxy.Entity.Gateway;
using Proxy.Entity.Web;

namespace ProxyEntityExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string userAgent = args.Length > 0 ? args[0] : string.Empty;
            var browser = new BrowserInfo(userAgent, string.Empty, false);
            Console.WriteLine("Browser compatibility");
            foreach (GatewayStatsItem row in browser.BrowserCompatibility(false, false, "Console", "Console", false, "127.0.0.1").Items)
            {
                Console.WriteLine("  " + row.SettingDescription + ": " + row.SettingValue);
            }
            Console.WriteLine("  Supported browser: " + browser.SupportedBrowser());

            var permission = new ProxyHostPermission { HostsettingsRead = true, HostsettingsReadLicenses = true };
            var host = new HostSetting("en-US", permission, "yyyy-MM-dd HH:mm", "HH:mm")
            {
                HostVersion = new HostStringSettingItem("HostVersion", HostSettingGroup.Information, "9.1.0"),
                HostLicenses = new HostLicenseItem { Value = new HostLicense { LicenseKeys = new ProxyLicenseKeyCollection() } }
            };
            Console.WriteLine();
            Console.WriteLine("Host settings");
            foreach (var group in host.DisplaySettings)
            {
                Console.WriteLine("  " + group.Key);
                foreach (SettingItem item in group.Value)
                {
                    Console.WriteLine("    " + (item.Description == string.Empty ? item.Text : item.Description) + ": " + item.SettingValue);
                }
            }
        }
    }
}
