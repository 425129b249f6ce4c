/*
 * A set of string constants giving callers one shared spelling for each key; all but two values
 * repeat their identifier's upper-case text exactly.
 */
namespace Proxy.Entity.Common
{
    /// <summary>
    /// Has only const members, so no instance is needed. Constants are compiled into each caller as
    /// literal text, so changing a value here does not reach already built assemblies until they
    /// are recompiled.
    /// </summary>
    public class ApplicationConstants
    {
        #region Public constants
        public const string HIDEINACTIVETAB = "HIDEINACTIVETAB";
        public const string WEBCONSOLEROOTINTERNAL = "WEBCONSOLEROOTINTERNAL";
        public const string IDENTITYMANAGERINTERNAL = "IDENTITYMANAGERINTERNAL";
        public const string GATEWAYSPECIFIERINTERNAL = "GATEWAYSPECIFIERINTERNAL";
        public const string GATEWAYPROTOCOLINTERNAL = "GATEWAYPROTOCOLINTERNAL";
        public const string PWGATEWAYMESSAGE = "PWGATEWAYMESSAGE";
        public const string DEFAULTTABLESIZE = "DEFAULTTABLESIZE";
        public const string GATEWAYSPECIFIEREXTERNAL = "GATEWAYSPECIFIEREXTERNAL";
        public const string GATEWAYPROTOCOLEXTERNAL = "GATEWAYPROTOCOLEXTERNAL";
        public const string WEBCONSOLEROOTEXTERNAL = "WEBCONSOLEROOTEXTERNAL";
        public const string IDENTITYMANAGEREXTERNAL = "IDENTITYMANAGEREXTERNAL";
        public const string PRODUCTNAME = "PRODUCTNAME";
        public const string BRANDNAME = "BRANDNAME";
        public const string COMPANYURL = "COMPANYURL";
        public const string ROOTPRODUCTNAME = "ROOTPRODUCTNAME";
        public const string ROOTBRANDNAME = "ROOTBRANDNAME";
        public const string ROOTCOMPANYURL = "ROOTCOMPANYURL";
        /// <summary>
        /// Unlike most neighbours, this value is mixed case ("RemoteDesktopAppName"), so any
        /// case-sensitive comparison must use this exact casing, not the identifier's spelling.
        /// </summary>
        public const string REMOTEDESKTOPAPPNAME = "RemoteDesktopAppName";
        public const string CONNECTIONSTRING = "CONNECTIONSTRING";
        public const string HODJSONDELIVERYMODE = "HODJSONDELIVERYMODE";
        public const string GATEWAYID = "GATEWAYID";
        public const string DISPLAYCUSTOMSTYLE = "DISPLAYCUSTOMSTYLE";
        public const string CUSTOMCSSEXISTS = "CUSTOMCSSEXISTS";
        public const string CUSTOMCSHTMLEXISTS = "CUSTOMCSHTMLEXISTS";
        public const string CUSTOMCSSMODIFIEDTIME = "CUSTOMCSSMODIFIEDTIME";
        public const string MACHODJSONINTERNAL = "MACHODJSONINTERNAL";
        public const string MACHODJSONEXTERNAL = "MACHODJSONEXTERNAL";
        public const string LASTSETTINGUPDATE = "LASTSETTINGUPDATE";
        public const string PIMCONFIGHASH = "PIMCONFIGHASH";
        public const string LASTPIMCONFIGHASHCHECK = "LASTPIMCONFIGHASHCHECK";
        public const string ONDEMANDAPPSMODE = "ONDEMANDAPPSMODE";
        public const string ONDEMANDAPPSCUSTOMURL = "ONDEMANDAPPSCUSTOMURL";
        /// <summary>
        /// Also mixed case ("HostedWCAPPSUrl"), not the identifier's upper-case form, so
        /// case-sensitive matching needs this exact text.
        /// </summary>
        public const string HOSTEDWCAPPSURL = "HostedWCAPPSUrl";
        public const string OPERATIONMODE = "OPERATIONMODE";
        public const string EXTERNALLOGINALLOWED = "EXTERNALLOGINALLOWED";
        public const string ADDITIONALGATEWAYCONFIGS = "ADDITIONALGATEWAYCONFIGS";

        #endregion

    }
}
