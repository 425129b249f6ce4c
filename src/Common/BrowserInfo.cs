/*
 * Derives a browser description from a request's user-agent text and turns it into a compatibility
 * summary. Both constructors store their inputs and then call Parse. Parse picks the browser from
 * an ordered chain of substring tests, computes the numeric version, platform and ClickOnce flag,
 * and finally calls ParseOS to fill the operating-system fields and the Mac version numbers. All
 * matching runs on a lowercase copy of the text, while GetSubString cuts the displayed pieces from
 * the original text at the same positions. BrowserCompatibility and SupportedBrowser only read
 * what parsing produced, so their answers depend on construction having run Parse.
 */
using System;
using System.Linq;

namespace Proxy.Entity.Common
{
    public class BrowserInfo
    {
        #region local variables

        /// <summary>
        /// Lowercase copy of the user agent that every Contains and IndexOf test runs on, so
        /// matches ignore case; GetSubString relies on it having the same length as UserAgent
        /// because it cuts UserAgent at positions found here.
        /// </summary>
        private string m_LcaseUA;

        #endregion

        #region properties

        /// <summary>
        /// Gets the unmodified user agent value sent from the browser in the Http request header.
        /// Use this property to examine the entire User Agent string.  For example, occasionally it is
        /// useful to look for some string in the User Agent string when examining compatibility issues with 
        /// ClickOnce and/or the WebRC control.
        /// </summary>
        public string UserAgent { get; private set; }

        /// <summary>
        /// Second header text searched for the .NET markers when ClickOnceEnabledBrowser is set; an
        /// empty value leaves that flag false whatever the user agent says.
        /// </summary>
        private string ClickOnceHeader { get; set; }

        public string BrowserName { get; set; }
        public string BrowserType { get; set; }
        public string BrowserOS { get; set; }
        public string BrowserOSType { get; set; }
        public string BrowserPlatform { get; set; }
        public string BrowserVersionStr { get; set; }
        /// <summary>
        /// Major version computed from BrowserVersionStr by BrowserVersionNumber after the browser
        /// branch runs; 0 when no leading integer can be read.
        /// </summary>
        public int BrowserVersion { get; set; }
        public bool ClickOnceEnabledBrowser { get; set; }
        private bool IsMobileDevice { get; set; }
        public bool SupportCSVExport { get; set; }
        public bool SupportXlsxExport { get; set; }
        /// <summary>
        /// Set only by ParseOS for Macintosh user agents; both stay 0 when the Mac OS X version has
        /// no '_' or '.' separator or its tokens do not parse.
        /// </summary>
        public int MacMajorVersion { get; private set; }
        public int MacMinorVersion { get; private set; }
        /// <summary>
        /// Becomes true only when Parse matches one of the two app markers, appversion/ together
        /// with either brisarix/proxy or appname/.
        /// </summary>
        public bool IsEmbeddedBrowserInMaster { get; set; }

        /// <summary>
        /// Flag that indicates if the BrowserInfo evaluated is from a mobile/handheld device
        /// </summary>
        public bool IsMobile
        {
            // True when the constructor was told the device is mobile, or when Parse set
            // BrowserPlatform to Mobile from markers in the user agent.
            get { return IsMobileDevice || (!string.IsNullOrEmpty(BrowserPlatform) && BrowserPlatform.Equals("Mobile")); }
        }

        public string UnSuportedBrowserWarning => "The browser you are using is not supported.  Portions of this website may not display or function properly.";
        
        #endregion

        #region ctors

        /// <summary>
        /// Parses an empty user agent, so every test fails: the object reports type unknown, name
        /// Unsupported Browser, version 0 and OS Unknown OS, with export support off.
        /// </summary>
        public BrowserInfo()
        {
            this.m_LcaseUA = string.Empty;
            UserAgent = string.Empty;
            ClickOnceHeader = string.Empty;
            IsMobileDevice = false;
            IsEmbeddedBrowserInMaster = false;
            this.SupportCSVExport = this.SupportXlsxExport = false;
            MacMajorVersion = MacMinorVersion = 0;
            this.Parse();
        }

        /// <summary>
        /// userAgent must not be null because ToLower is called on it. Export support starts true
        /// and is narrowed by Parse only for the two embedded-app markers; Parse runs last so it
        /// sees every stored input.
        /// </summary>
        public BrowserInfo(string userAgent, string clickOnceHeader, bool isMobileDevice)
        {
            this.m_LcaseUA = userAgent.ToLower();
            UserAgent = userAgent;
            ClickOnceHeader = clickOnceHeader;
            IsMobileDevice = isMobileDevice;
            IsEmbeddedBrowserInMaster = false;
            this.SupportCSVExport = this.SupportXlsxExport = true;
            MacMajorVersion = MacMinorVersion = 0;
            this.Parse();
        }

        #endregion

        #region publics

        /// <summary>
        /// Builds the compatibility view: note flags choosing which setup hints to show, a
        /// ClickOnceReady verdict and a list of label/value rows with sort orders. The readiness
        /// arguments are local copies, but ClickOnceEnabledBrowser is a property, so clearing it
        /// here also changes this object for later callers.
        /// </summary>
        public BrowserCompatibility BrowserCompatibility(bool clickOnce3Ready, bool clickOnce4Ready, string productName, string brandName, bool firefoxClickOnceSupport, string clientAddress)
        {
            // Chrome-type browsers off Windows, including Chromium Edge, get every ClickOnce input
            // cleared, so ClickOnceReady below always comes out false for them.
            if (this.BrowserType.Equals("chrome") && !this.BrowserOSType.Equals("win"))
            {
                clickOnce3Ready = clickOnce4Ready = firefoxClickOnceSupport = ClickOnceEnabledBrowser = false;
            }

            BrowserCompatibility ret;

            ret = new BrowserCompatibility()
            {
                ProductName = productName,
                BrandName = brandName
            };
            // Notes 1 to 6 start cleared; each is then set only by the OS and browser tests that
            // follow.
            ret.DisplayNote1 = ret.DisplayNote2 = ret.DisplayNote3 = ret.DisplayNote4 = ret.DisplayNote5 = ret.DisplayNote6 = false;

            if (this.BrowserType.Equals("chrome") && this.BrowserOSType.Equals("win"))
            {
                ret.DisplayNote1 = true;
            }
            if (this.BrowserType.Equals("firefox") && this.BrowserOSType.Equals("win"))
            {
                ret.DisplayNote2 = true;
            }

            // Starts hidden and is cleared near the end when at least one note is set.
            ret.DisplayFieldset = "nodisplay";
            // Ready when any source says so. Example: Firefox on Windows with
            // firefoxClickOnceSupport true is ready even when the parsed flag and both version
            // flags are false.
            ret.ClickOnceReady = (this.ClickOnceEnabledBrowser || clickOnce3Ready || clickOnce4Ready || this.FirefoxClickonceReady(firefoxClickOnceSupport));

            var stats = new Web.GatewayStatsItemCollection
            {
                new Web.GatewayStatsItem() {SettingDescription = "Browser", SettingValue = this.BrowserName, SettingSortOrder = 1},
                new Web.GatewayStatsItem() {SettingDescription = "Browser Version", SettingValue = this.BrowserVersionStr, SettingSortOrder = 2}
            };

            if (!string.IsNullOrEmpty(this.BrowserOS))
            {
                stats.Add(new Web.GatewayStatsItem() { SettingDescription = "Operating System", SettingValue = this.BrowserOS, SettingSortOrder = 3 });
            }
            if (!string.IsNullOrEmpty(this.BrowserPlatform))
            {
                stats.Add(new Web.GatewayStatsItem() { SettingDescription = "Platform", SettingValue = this.BrowserPlatform, SettingSortOrder = 4 });
            }

            // Mac hints depend on whether the parsed version is 10.15 or later. Example: 10_15_7
            // gives major 10 and minor 15, which sets notes 3 and 4, plus 5 and 7 for Safari; 11.2
            // also qualifies because its major version exceeds 10.
            if (this.BrowserOSType.Equals("mac"))
            {
                if (this.MacMajorVersion > 10 || (this.MacMajorVersion == 10 && this.MacMinorVersion >= 15))
                {
                    ret.DisplayNote3 = true;
                    ret.DisplayNote4 = true;

                    if (this.BrowserType.Equals("safari"))
                    {
                        ret.DisplayNote5 = true;
                        ret.DisplayNote7 = true;
                    }
                }
            }

            // The complement of the test above: 10_14_6 gives minor 14 and sets note 6. A Mac
            // version that did not parse leaves both numbers at 0, which also lands here.
            if (this.BrowserOSType.Equals("mac"))
            {
                if (this.MacMajorVersion < 10 || (this.MacMajorVersion == 10 && this.MacMinorVersion < 15))
                {
                    ret.DisplayNote6 = true;
                }
            }

            // iOS gets the same notes 5 and 7 as Safari on a recent Mac, whatever the browser.
            if (this.BrowserOSType.Equals("ios"))
            {
                ret.DisplayNote5 = true;
                ret.DisplayNote7 = true;
            }

            // Android and Chrome OS share note 8.
            if (this.BrowserOSType.Equals("and") || this.BrowserOSType.Equals("chromeos"))
            {
                ret.DisplayNote8 = true;
            }

            // The raw user agent and the client address are both passed through
            // ProxyUtils.EncodeString before they become row values.
            stats.Add(new Web.GatewayStatsItem() { SettingDescription = "User Agent", SettingValue = Proxy.Common.Utils.ProxyUtils.EncodeString(this.UserAgent), SettingSortOrder = 6 });
            stats.Add(new Web.GatewayStatsItem() { SettingDescription = "Client Address", SettingValue = Proxy.Common.Utils.ProxyUtils.EncodeString(clientAddress), SettingSortOrder = 7 });

            // The row reads Supported whenever ClickOnce is ready; Not Supported is added only on
            // Windows, so other systems get no ClickOnce row at all.
            if (ret.ClickOnceReady)
            {
                stats.Add(new Web.GatewayStatsItem() { SettingDescription = "ClickOnce Deployment", SettingValue = "Supported", SettingSortOrder = 8 });
            }
            else if (this.BrowserOSType.Equals("win"))
            {
                stats.Add(new Web.GatewayStatsItem() { SettingDescription = "ClickOnce Deployment", SettingValue = "Not Supported", SettingSortOrder = 8 });
            }

            // Any note that is set makes the fieldset visible by replacing nodisplay with an empty
            // string.
            if (ret.DisplayNote1 || ret.DisplayNote2 || ret.DisplayNote3 || ret.DisplayNote4 || ret.DisplayNote5 || ret.DisplayNote6 || ret.DisplayNote7 || ret.DisplayNote8)
            {
                ret.DisplayFieldset = string.Empty;
            }
            ret.Items = stats;

            return ret;
        }

        /// <summary>
        /// True only when the caller enables Firefox ClickOnce support and parsing found Firefox on
        /// Windows; BrowserCompatibility uses it as one of its readiness sources.
        /// </summary>
        public bool FirefoxClickonceReady(bool firefoxClickOnceSupport)
        {
            return (firefoxClickOnceSupport && this.BrowserOSType.Equals("win") && this.BrowserType.Equals("firefox"));
        }

        #endregion

        #region privates

        /// <summary>
        /// Parses the User Agent string for browser info
        /// </summary>
        private void Parse()
        {
            // The branches form a first-match chain, so order matters: the app markers come first,
            // then Opera and the Edge variants, whose user agents also carry chrome/, before the
            // generic chrome/ test, and chrome/ and firefox/ come before safari because Chrome
            // user agents also mention Safari.
            if (m_LcaseUA.Contains(@"brisarix/proxy") && m_LcaseUA.Contains("appversion/"))
            {
                // This UA string indicates that we are likely in ProxyApp hy\browser control
                this.BrowserType = "safari";
                // The name starts 21 characters after the start of brisarix/proxy and ends at the
                // next ')' or ';'; the version starts after the 11 characters of appversion/ and
                // ends at a space or ';'.
                this.BrowserName = this.GetSubString("brisarix/proxy", 21, ")");
                this.BrowserVersionStr = this.GetSubString("appversion/", 11, " ");
                // For this app, export support comes only from the exportcsv and exportxlsx
                // markers, overriding the constructor's default of true.
                this.SupportCSVExport = m_LcaseUA.Contains("exportcsv");
                this.SupportXlsxExport = m_LcaseUA.Contains("exportxlsx");
                IsEmbeddedBrowserInMaster = true;
            }
            else if (m_LcaseUA.Contains("appname/") && m_LcaseUA.Contains("appversion/"))
            {
                // This UA string indicates that we are likely in some other control app - so send it through the standard logic flow.
                this.BrowserType = "safari";
                // Other embedded apps take their name from after appname/ up to ';' and never
                // support export.
                this.BrowserName = this.GetSubString("appname/", 8, ";");
                this.BrowserVersionStr = this.GetSubString("appversion/", 11, " ");
                this.SupportCSVExport = this.SupportXlsxExport = false;
                IsEmbeddedBrowserInMaster = true;
            }
            else if (m_LcaseUA.Contains("opr/") || m_LcaseUA.Contains("opera/") || m_LcaseUA.Contains("opera ")) // Opera
            {
                // Opera is mapped to the unknown type, which SupportedBrowser always rejects.
                this.BrowserType = "unknown";
                this.BrowserName = "Unsupported Browser";
                this.BrowserVersionStr = null;
                this.BrowserVersion = 0;
            }
            else if (m_LcaseUA.Contains("edge/")) // Microsoft Edge (Legacy)
            {
                this.BrowserType = "edge";
                this.BrowserName = "Microsoft Edge";
                // Example: Edge/18.17763 followed by a space gives 18.17763, so BrowserVersion
                // becomes 18.
                this.BrowserVersionStr = this.GetSubString("edge/", 5, " ");
            }
            else if (m_LcaseUA.Contains("edg/")) // Microsoft Edge (Chromium)
            {
                // Chromium Edge and the mobile Edge and Chrome variants below all use type chrome,
                // so they share Chrome's support rules and its ClickOnce handling.
                this.BrowserType = "chrome";
                this.BrowserName = "Microsoft Edge";
                this.BrowserVersionStr = this.GetSubString("edg/", 4, " ");
            }
            else if (m_LcaseUA.Contains("crios/")) // Chrome on iOS
            {
                this.BrowserType = "chrome";
                this.BrowserName = "Google Chrome";
                this.BrowserVersionStr = this.GetSubString("crios/", 6, " ");
            }
            else if (m_LcaseUA.Contains("fxios/")) // Firefox on iOS
            {
                this.BrowserType = "firefox";
                this.BrowserName = "Mozilla Firefox";
                this.BrowserVersionStr = this.GetSubString("fxios/", 6, " ");
            }
            else if (m_LcaseUA.Contains("edgios/")) // Microsoft Edge on iOS
            {
                this.BrowserType = "chrome";
                this.BrowserName = "Microsoft Edge";
                this.BrowserVersionStr = this.GetSubString("edgios/", 7, " ");
            }
            else if (m_LcaseUA.Contains("edga/")) // Microsoft Edge (Chromium) on Android
            {
                this.BrowserType = "chrome";
                this.BrowserName = "Microsoft Edge";
                this.BrowserVersionStr = this.GetSubString("edga/", 5, " ");
            }
            else if (m_LcaseUA.Contains("chrome/"))
            {
                this.BrowserType = "chrome";
                this.BrowserName = "Google Chrome";
                this.BrowserVersionStr = this.GetSubString("chrome/", 7, " ");
            }
            else if (m_LcaseUA.Contains("firefox/"))
            {
                this.BrowserType = "firefox";
                this.BrowserName = "Mozilla Firefox";
                this.BrowserVersionStr = this.GetSubString("firefox/", 8, " ");
            }
            else if (m_LcaseUA.Contains("safari") && m_LcaseUA.Contains("version"))
            {
                this.BrowserType = "safari";
                this.BrowserName = "Apple Safari";
                // Skips the 8 characters of version/; Example: Version/14.1.2 Safari/605.1.15
                // yields 14.1.2 and a major version of 14.
                this.BrowserVersionStr = this.GetSubString("version", 8, " ");
            }
            else if (m_LcaseUA.Contains("trident/")) // IE 11 no longer identifies itself with 'MSIE'
            {
                this.BrowserType = "msie";
                this.BrowserName = "Microsoft Internet Explorer";
                // Trident tokens map to fixed Internet Explorer versions; a Trident token not
                // listed leaves BrowserVersionStr unset, which gives version 0.
                if (m_LcaseUA.Contains("trident/4.0"))
                {
                    this.BrowserVersionStr = "8.0";
                    this.BrowserVersion = 8;
                }
                else if (m_LcaseUA.Contains("trident/5.0"))
                {
                    this.BrowserVersionStr = "9.0";
                    this.BrowserVersion = 9;
                }
                else if (m_LcaseUA.Contains("trident/6.0"))
                {
                    this.BrowserVersionStr = "10.0";
                    this.BrowserVersion = 10;
                }
                else if (m_LcaseUA.Contains("trident/7.0") || m_LcaseUA.Contains("trident/8.0"))
                {
                    this.BrowserVersionStr = "11.0";
                    this.BrowserVersion = 11;
                }
            }
            else if (m_LcaseUA.Contains("msie"))
            {
                this.BrowserType = "msie";
                this.BrowserName = "Microsoft Internet Explorer";
                // Skips msie plus one character; MSIE 10.0; yields 10.0.
                this.BrowserVersionStr = this.GetSubString("msie", 5, ";");
            }
            else // default to unknown (not supported)
            {
                this.BrowserType = "unknown";
                this.BrowserName = "Unsupported Browser";
                this.BrowserVersionStr = null;
                this.BrowserVersion = 0;
            }

            // Runs after every branch, so the versions set in the Opera, Trident and default
            // branches are replaced by the number parsed from BrowserVersionStr: the same value
            // for Trident, 0 when the string is null.
            this.BrowserVersion = this.BrowserVersionNumber();

            // Any of these markers anywhere in the text makes the platform Mobile; everything else
            // is Desktop/Server.
            this.BrowserPlatform = m_LcaseUA.Contains("mobile") || m_LcaseUA.Contains("android") || m_LcaseUA.Contains("crios") || m_LcaseUA.Contains("fxios") || m_LcaseUA.Contains("edgios")
                                    ? "Mobile" : "Desktop/Server";

            // Reset first so that a missing header always means not ClickOnce-enabled; with a
            // header present, the .NET markers count in the header (exact case) or in the
            // lowercase user agent.
            ClickOnceEnabledBrowser = false;
            if (!string.IsNullOrEmpty(ClickOnceHeader))
            {
                ClickOnceEnabledBrowser = ClickOnceHeader.Contains(".NET CLR 3.5") || ClickOnceHeader.Contains(".NET4.0E") || m_LcaseUA.Contains(".net clr 3.5") || m_LcaseUA.Contains(".net4.0e");
            }

            // ParseOS runs last and fills BrowserOS and BrowserOSType, which both SupportedBrowser
            // and BrowserCompatibility read.
            ParseOS();
        }

        /// <summary>
        /// Applies a minimum major version per browser type plus a set of allowed OS types; msie
        /// and unknown types are always rejected. Example: Firefox 115 on Linux fails because only
        /// win and mac are allowed for Firefox, while Chrome 64 or later passes on win, mac, ios,
        /// and or chromeos.
        /// </summary>
        public bool SupportedBrowser() 
        {
            if (BrowserType.Equals("msie"))
            {
                return false;
            }
            else if (BrowserType.Equals("edge"))
            {
                return BrowserVersion >= 12 && BrowserOSType.Equals("win");
            }
            else if (BrowserType.Equals("safari"))
            {
                // Embedded-app browsers are typed safari, so they pass only with an app version of
                // 9 or more on iOS or Mac.
                return BrowserVersion >= 9 && (BrowserOSType.Equals("ios") || BrowserOSType.Equals("mac"));
            }
            else if (BrowserType.Equals("chrome")) 
            {
                // Silk v4.x identifies itself in the user agent string as a Chrome browser
                return BrowserVersion >= 64 && (BrowserOSType.Equals("win") || BrowserOSType.Equals("mac") || BrowserOSType.Equals("ios") || 
                    BrowserOSType.Equals("and") || BrowserOSType.Equals("chromeos"));
            }
            else if (BrowserType.Equals("firefox"))
            {
                return BrowserVersion >= 60 && (BrowserOSType.Equals("win") || BrowserOSType.Equals("mac"));
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// First-match chain over the lowercase text: specific Windows NT versions precede the
        /// generic windows nt test, Android precedes the generic linux test because Android user
        /// agents also mention Linux, and the iOS tests run before the macintosh test.
        /// </summary>
        private void ParseOS()
        {
            if (m_LcaseUA.Contains("windows 98"))
            {
                this.BrowserOS = "Windows 98";
                this.BrowserOSType = "win";
            }
            else if (m_LcaseUA.Contains("windows nt 5.0"))
            {
                this.BrowserOS = "Windows 2000";
                this.BrowserOSType = "win";
            }
            else if (m_LcaseUA.Contains("windows nt 5.1"))
            {
                this.BrowserOS = "Windows XP";
                this.BrowserOSType = "win";
            }
            else if (m_LcaseUA.Contains("windows nt 5.2"))
            {
                this.BrowserOS = "Windows XP x64 or Windows Server 2003";
                this.BrowserOSType = "win";
            }
            else if (m_LcaseUA.Contains("windows nt 6.0"))
            {
                this.BrowserOS = "Windows Vista or Windows Server 2008";
                this.BrowserOSType = "win";
            }
            else if (m_LcaseUA.Contains("windows nt 6.1"))
            {
                this.BrowserOS = "Windows 7 or Windows Server 2008 R2";
                this.BrowserOSType = "win";
            }
            else if (m_LcaseUA.Contains("windows nt 6.2"))
            {
                this.BrowserOS = "Windows 8 or Windows Server 2012";
                this.BrowserOSType = "win";
            }
            else if (m_LcaseUA.Contains("windows nt 6.3"))
            {
                this.BrowserOS = "Windows 8.1 or Windows Server 2012 R2";
                this.BrowserOSType = "win";
            }
            else if (m_LcaseUA.Contains("windows nt 10.0"))
            {
                this.BrowserOS = "Windows 10 or Windows Server 2016 (or later)";
                this.BrowserOSType = "win";
            }
            else if (m_LcaseUA.Contains("windows nt"))
            {
                this.BrowserOS = "Windows";
                this.BrowserOSType = "win";
            }
            else if (m_LcaseUA.Contains("(x11; cros "))
            {
                // The Chrome OS version text runs from after the 11-character marker to the next
                // ')' or ';'.
                this.BrowserOS = "Chrome OS " + this.GetSubString("(x11; cros ", 11, ")");
                this.BrowserOSType = "chromeos";
            }
            else if (m_LcaseUA.Contains("android"))
            {
                // Example: Linux; Android 13; Pixel 7) gives the text after android up to ';',
                // which keeps its leading space, so BrowserOS reads Android followed by two spaces
                // and 13.
                this.BrowserOS = "Android " + this.GetSubString("android", 7, ")");
                this.BrowserOSType = "and";
            }
            else if (m_LcaseUA.Contains("linux"))
            {
                this.BrowserOS = "Linux " + this.GetSubString("linux", 5, ")");
                this.BrowserOSType = "lin";
            }
            else if (m_LcaseUA.Contains("iphone"))
            {
                // The iOS version is the text after the first ' os ' up to 'like' or ';'. Example:
                // CPU iPhone OS 16_5 like Mac OS X gives 16_5 followed by a space.
                this.BrowserOS = "iOS " + this.GetSubString(" os ", 4, "like");
                this.BrowserOSType = "ios";
            }
            else if (m_LcaseUA.Contains("ipod"))
            {
                this.BrowserOS = "iOS " + this.GetSubString(" os ", 4, "like");
                this.BrowserOSType = "ios";
            }
            else if (m_LcaseUA.Contains("ipad"))
            {
                this.BrowserOS = "iOS " + this.GetSubString(" os ", 4, "like");
                this.BrowserOSType = "ios";
            }
            else if (m_LcaseUA.Contains("crios/")) // Chrome on iOS
            {
                // Reached only when no iphone, ipod or ipad marker is present.
                this.BrowserOS = "iOS";
                this.BrowserOSType = "ios";
            }
            else if (m_LcaseUA.Contains("edgios/")) // Microsoft Edge on iOS
            {
                this.BrowserOS = "iOS";
                this.BrowserOSType = "ios";
            }
            else if (m_LcaseUA.Contains("macintosh"))
            {
                // Text after mac os x plus one space, up to ')' or ';'. Example: Intel Mac OS X
                // 10_15_7) gives 10_15_7, and Firefox's Intel Mac OS X 10.15; rv:109.0) gives
                // 10.15.
                string osVersion = this.GetSubString("mac os x", 9, ")");
                // Keeps only the part before any ';' still in the text.
                if (osVersion.IndexOf(';') > 0)
                {
                    osVersion = osVersion.Substring(0, osVersion.IndexOf(';'));
                }
                BrowserOS = "MAC OS X " + osVersion;
                // The underscore form is tried first; 10_15_7 splits into 10, 15 and 7, and only
                // the first two tokens are read.
                if (osVersion.IndexOf("_") != -1)
                {
                    string[] tokens = osVersion.Split(new char[] { '_' });
                    if (tokens != null && tokens.Count() > 1)
                    {
                        int majorVersion = 0;
                        int minorVersion = 0;
                        // A token that fails to parse leaves the matching property at its earlier
                        // value of 0.
                        if (int.TryParse(tokens[0].Trim(), out majorVersion))
                        {
                            MacMajorVersion = majorVersion;
                        }
                        if (int.TryParse(tokens[1].Trim(), out minorVersion))
                        {
                            MacMinorVersion = minorVersion;
                        }
                    }
                }
                else if (osVersion.IndexOf(".") != -1)
                {
                    // The dot form, as in 10.15, gives major 10 and minor 15 the same way.
                    string[] tokens = osVersion.Split(new char[] { '.' });
                    if (tokens != null && tokens.Count() > 1)
                    {
                        int majorVersion = 0;
                        int minorVersion = 0;
                        if (int.TryParse(tokens[0].Trim(), out majorVersion))
                        {
                            MacMajorVersion = majorVersion;
                        }
                        if (int.TryParse(tokens[1].Trim(), out minorVersion))
                        {
                            MacMinorVersion = minorVersion;
                        }
                    }
                }
                // The OS type is mac even when no version could be read.
                this.BrowserOSType = "mac";
            }
            else
            {
                this.BrowserOS = "Unknown OS";
                this.BrowserOSType = "unknown";
            }

        }

        /// <summary>
        /// Returns the original-case text that starts skipChars characters after the first
        /// occurrence of key and ends just before the earlier of prefix or ';' found from that
        /// start, or at the end of the text when neither occurs; prefix acts as the end marker. The
        /// index arithmetic assumes key occurs in the text.
        /// </summary>
        private string GetSubString(string key, int skipChars, string prefix)
        {
            int startindex = this.m_LcaseUA.IndexOf(key);

            int stopindex = this.m_LcaseUA.IndexOf(prefix, startindex + skipChars);

            int semistopindex = this.m_LcaseUA.IndexOf(";", startindex + skipChars);

            // A ';' that comes before the end marker wins, so Firefox's 10.15; rv:109.0) is cut at
            // the ';' rather than at ')'.
            if ((stopindex == -1) || (semistopindex != -1 && semistopindex < stopindex))
            {
                stopindex = semistopindex;
            }

            if (stopindex == -1)
            {
                // Example: Firefox/115.0 at the very end of the text has no following space or
                // ';', so the rest of the text, 115.0, is returned.
                stopindex = this.m_LcaseUA.Length;
            }

            string result = this.UserAgent.Substring(startindex + skipChars, stopindex - (startindex + skipChars));

            return result;
        }

        /// <summary>
        /// Takes the integer before the first dot of BrowserVersionStr, or the whole string when
        /// there is no dot. Null, empty or non-numeric text gives 0 because TryParse leaves its
        /// output at 0 on failure. Example: 18.17763 gives 18 and 11.0 gives 11.
        /// </summary>
        private int BrowserVersionNumber()
        {
            int version = 0;

            if (!string.IsNullOrEmpty(BrowserVersionStr))
            {
                if (BrowserVersionStr.IndexOf(".") != -1)
                {
                    int.TryParse(BrowserVersionStr.Split(new char[] { '.' })[0], out version);
                }
                else
                {
                    int.TryParse(BrowserVersionStr, out version);
                }
            }
            return version;
        }
        #endregion
    }
}
