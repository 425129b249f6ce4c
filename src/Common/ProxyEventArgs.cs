/*
 * Defines the event argument types the gateway raises and the small data records passed around the
 * website. The EventArgs subclasses carry values fixed at construction, except SessionEventArgs,
 * whose SessionError stays writable. ProxyNamedValue pairs a name and a value with a DataState,
 * ProxySection describes a navigation entry, and ProxySectionCollection finds a section's display
 * name by its id. SessionConstants supplies the key strings for values stored in the session, and
 * WellKnownSid records a SID together with the OS version range it applies to.
 */
using System;
using System.Linq;

namespace Proxy.Entity.Common
{
    /// <summary>
    /// <see cref="ProxyEventArgs"/> class defines content for Proxy App events.
    /// </summary>
    public class ProxyEventArgs : EventArgs
    {
        #region properties

        /// <summary>
        /// Get/Set the error value
        /// </summary>
        public int Hr { get; private set; }

        /// <summary>
        /// Get/Set the message text
        /// </summary>
        public string Msg { get; private set; }

        #endregion

        #region ctors

        /// <summary>
        /// Default arguments carry Hr 0 and an empty, non-null Msg.
        /// </summary>
        public ProxyEventArgs() 
        {
            Hr = 0;
            Msg = string.Empty;
        }

        /// <summary>
        /// Both values are stored as given, so Msg is null when the caller passes null.
        /// </summary>
        public ProxyEventArgs(int hr, string msg)
        {
            Hr = hr;
            Msg = msg;
        }

        #endregion
    }

    /// <summary>
    /// Carries an optional object id; its setter is private, so the id cannot change after
    /// construction.
    /// </summary>
    public class MaxAccessEventArgs : EventArgs
    {
        /// <summary>
        /// Nullable so the parameterless constructor can state that no object is identified, as
        /// distinct from Guid.Empty.
        /// </summary>
        public Guid? ObjectId { get; private set; }

        public MaxAccessEventArgs() 
            : base()
        {
            ObjectId = null;
        }

        public MaxAccessEventArgs(Guid objectId)
            : base()
        {
            ObjectId = objectId;
        }
    }

    /// <summary>
    /// Describes the outcome of a connection test: the gateway protocol and specifier, an error
    /// value with its description, and an optional certificate error.
    /// </summary>
    public class ProxyTestConnectionEventArgs : EventArgs
    {
        /// <summary>
        /// Get/Set the error value
        /// </summary>
        public int Hr { get; private set; }

        /// <summary>
        /// Get/Set the error description text
        /// </summary>
        public string ErrorDescription { get; private set; }

        /// <summary>
        /// Get/Set the connection protocol
        /// </summary>
        public string GatewayProtocol { get; private set; }

        /// <summary>
        /// Get/Set the connection specifier
        /// </summary>
        public string GatewaySpecifier { get; private set; }

        /// <summary>
        /// Null after the parameterless constructor; otherwise whatever the caller passed, which
        /// may also be null.
        /// </summary>
        public Entity.Web.ProxyCertError CertError { get; private set; }

        public ProxyTestConnectionEventArgs()
        {
            Hr = 0;
            ErrorDescription = string.Empty;
            GatewayProtocol = string.Empty;
            GatewaySpecifier = string.Empty;
            this.CertError = null;
        }

        /// <summary>
        /// The argument order differs from the property order: protocol, specifier, error value,
        /// description, then certificate error.
        /// </summary>
        public ProxyTestConnectionEventArgs(string gwyProt, string gwySpecifier, int hr, string errDesc, Entity.Web.ProxyCertError certError)
        {
            Hr = hr;
            ErrorDescription = errDesc;
            GatewayProtocol = gwyProt;
            GatewaySpecifier = gwySpecifier;
            this.CertError = certError;
        }
    }
    
    /// <summary>
    /// Carries an activity value and info text, stored exactly as passed; the parameterless
    /// constructor gives 0 and an empty string.
    /// </summary>
    public class ProxyHostStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Get/Set the error value
        /// </summary>
        public int Activity { get; private set; }

        /// <summary>
        /// Get/Set the message text
        /// </summary>
        public string Info { get; private set; }

        #region ctors

        public ProxyHostStatusEventArgs()
        {
            Activity = 0;
            Info = string.Empty;
        }

        public ProxyHostStatusEventArgs(int activity, string info)
        {
            Activity = activity;
            Info = info;
        }

        #endregion
    }

    /// <summary>
    /// Plain mutable record whose string properties all start null; the lowercase key property is
    /// used as named.
    /// </summary>
    public class SessionError
    {
        public string ErrorCode { get; set; }
        public string ErrorText { get; set; }
        public string WorkstationId { get; set; }
        public string key { get; set; }
    }

    #region MODSecure events

    /// <summary>
    /// <see cref="SessionEventArgs"/> class defines content for Proxy Session events.
    /// </summary>
    public class SessionEventArgs : EventArgs
    {
        /// <summary>
        /// Get/Set the session error object
        /// </summary>
        public SessionError SessionError { get; set; }

        /// <summary>
        /// The parameterless form leaves SessionError null, so handlers must check it before
        /// reading its fields.
        /// </summary>
        public SessionEventArgs()
            : base()
        {
            this.SessionError = null;
        }

        public SessionEventArgs(SessionError sessionError)
            : base()
        {
            this.SessionError = sessionError;
        }       
    }
    #endregion

    /// <summary>
    /// As a replacement for Tuple<> something like this can be JSON serialized
    /// back and forth from javascript
    /// </summary>
    public class ProxyNamedValue : ProxyWebBase
    {
        /// <summary>
        /// A new empty pair is marked Unchanged, as the two-argument constructor also does; only
        /// the three-argument form sets another state.
        /// </summary>
        public ProxyNamedValue()
            : base()
        {
            this.DataState = Proxy.Common.Enums.DataState.Unchanged;
        }

        public ProxyNamedValue(string name, string value, Proxy.Common.Enums.DataState dataState)
            : base()
        {
            this.ItemName = name;
            this.ItemValue = value;
            this.DataState = dataState;
        }

        public ProxyNamedValue(string name, string value)
            : base()
        {
            this.ItemName = name;
            this.ItemValue = value;
            this.DataState = Proxy.Common.Enums.DataState.Unchanged;
        }

        /// <summary>
        /// Caption of the value.
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// The value paired with the name.
        /// </summary>
        public string ItemValue { get; set; }

        /// <summary>
        /// Records the pair's edit state; every constructor sets it, with Unchanged as the default.
        /// </summary>
        public Proxy.Common.Enums.DataState DataState { get; set; }
    }

    /// <summary>
    /// Typed collection of ProxyNamedValue pairs with only a default constructor.
    /// </summary>
    public class ProxyNamedValueCollection : ProxyCollectionBase<ProxyNamedValue>
    {
        #region ctors

        public ProxyNamedValueCollection()
        {
        }

        #endregion
    }

    /// <summary>
    /// A navigation section whose values can be set only through the full constructor, because
    /// every setter is private; the parameterless constructor leaves Id as Guid.Empty and every
    /// string null.
    /// </summary>
    public class ProxySection : ProxyWebBase
    {
        #region ctors

        public ProxySection() {}

        public ProxySection(Guid id
                            , Guid? parentId
                            , string displayName
                            , string controller
                            , string controllerAction
                            , bool isActive
                            , int displaySequence)
        {
            Id = id;
            ParentId = parentId;
            DisplayName = displayName;
            Controller = controller;
            ControllerAction = controllerAction;
            IsActive = isActive;
            DisplaySequence = displaySequence;
        }

        #endregion

        #region properties

        public Guid Id { get; private set; }
        /// <summary>
        /// Nullable, so a section may have no parent.
        /// </summary>
        public Guid? ParentId { get; private set; }
        public string DisplayName { get; private set; }
        public string Controller { get; private set; }
        public string ControllerAction { get; private set; }
        public bool IsActive { get; private set; }
        /// <summary>
        /// Ordering number for display; this class itself never sorts by it.
        /// </summary>
        public int DisplaySequence { get; private set; }
        #endregion
    }

    /// <summary>
    /// Collection of sections, built empty or from an existing sequence that is handed to the base
    /// class.
    /// </summary>
    public class ProxySectionCollection : ProxyCollectionBase<ProxySection>
    {
        #region ctors

        public ProxySectionCollection()
        {
        }

        public ProxySectionCollection(System.Collections.Generic.IEnumerable<ProxySection> entityList)
            : base(entityList)
        {
        }

        #endregion
        /// <summary>
        /// Returns the DisplayName of the first section whose Id equals sectionId, or an empty
        /// string when none matches. Any exception during the search is swallowed and also yields
        /// an empty string. With duplicate ids the first in enumeration order wins, and a match
        /// whose DisplayName is null yields null.
        /// </summary>
        public string GetSectionName(Guid sectionId)
        {
            string secName = string.Empty;

            try
            {
                ProxySection proxySec = this.Where(p => p.Id == sectionId).FirstOrDefault();
                if (proxySec != null)
                {
                    secName = proxySec.DisplayName;
                }
            }
            catch (Exception) { }

            return secName;
        }
    }

    /// <summary>
    /// Constants for id'ing objects placed into the session for this gateway instance
    /// </summary>
    public class SessionConstants
    {
        /// <summary>
        /// Each constant's value is the key string for an item stored in the session, so the code
        /// that stores an item and the code that reads it must use the same constant.
        /// </summary>
        public const string GATEWAYCONNECTION = "GATEWAYCONNECTION";
        public const string GATEWAYCONTEXT = "GATEWAYCONTEXT";
        public const string GATEWAYNAME = "GATEWAYNAME";
        public const string GATEWAYDISPLAYNAME = "GATEWAYDISPLAYNAME";
        public const string GATEWAYPROTOCOL = "GATEWAYPROTOCOL";
        public const string INTERNALADDRESS = "INTERNALADDRESS";
        public const string HOSTCONTEXT = "HOSTCONTEXT";
        public const string DISABLEDNAVIGATIONLINKS = "DISABLEDNAVIGATIONLINKS";
        public const string SECONDARYNAVIGATIONSECTIONID = "SECONDARYNAVIGATIONSECTIONID";
        public const string LOCALTIMEOFFSET = "LOCALTIMEOFFSET";
        public const string LASTLOGINTIME = "LASTLOGINTIME";
        public const string HOMEURL = "HOMEURL";
        public const string NOTIFICATIONDATA = "NOTIFICATIONDATA";
        public const string CUSTOMERNAME = "CUSTOMERNAME";
        public const string LASTINTERACTION = "LASTINTERACTION";
        public const string USERINACTIVETIME = "USERINACTIVETIME";
        public const string PROXYACCOUNTS = "PROXYACCOUNTS";
        public const string TOKENSIDID = "TOKENSIDID";
        /// <summary>
        /// Unlike the other keys, this one is mixed case.
        /// </summary>
        public const string UserCategory = "UserCategory";
        public const string LOGGEDINUSERNAME = "LOGGEDINUSERNAME";
        public const string AUTHENTICATEDUSERNAME = "AUTHENTICATEDUSERNAME";
        public const string LOGGEDINUSERIDENTITYID = "LOGGEDINUSERIDENTITYID";
        public const string LOGGEDINUSERSID = "LOGGEDINUSERSID";
        public const string LOGGEDINUSERGROUPSSIDLIST = "LOGGEDINUSERGROUPSSIDLIST";
        public const string LOGGEDINACCESSTOKEN = "LOGGEDINACCESSTOKEN";
        public const string LOGGEDINREFRESHTOKEN = "LOGGEDINREFRESHTOKEN";
        public const string LOGGEDINUSERPRIMARYWORKSTATION = "LOGGEDINUSERPRIMARYWORKSTATION";
        public const string LOGGEDINUSERPRIMARYGROUPS = "LOGGEDINUSERPRIMARYGROUPS";
        public const string LOGOFFREDIRECTERROR = "LOGOFFREDIRECTERROR";
        public const string LOGOFFTIME = "LOGOFFTIME";
        public const string GATEWAYLICENSEMODEL = "GATEWAYLICENSEMODEL";
        public const string IDS_NONE = "IDS_NONE";
        public const string IDS_PERM_DENIED = "IDS_PERM_DENIED";
        public const string USERCATEGORYEDIT = "USERCATEGORYEDIT";
        public const string LICENSEEXPIRATIONMESSAGE = "LICENSEEXPIRATIONMESSAGE";
        public const string AUTOSUSPENDWARNING = "AUTOSUSPENDWARNING";
        public const string AUTOSUSPENDTIMEOUT = "AUTOSUSPENDTIMEOUT";
        public const string AUTOLOGOUTPASTSUSPENDTIMEOUT = "AUTOLOGOUTPASTSUSPENDTIMEOUT";
        public const string SESSIONDIRECTORYSEARCHER = "SESSIONDIRECTORYSEARCHER";
        public const string GATEWAYACCESS = "GATEWAYACCESS";
        public const string AUTORECORDINGACCESS = "AUTORECORDINGACCESS";
        public const string GATEWAYSETTINGS = "GATEWAYSETTINGS"; //Extra settings for login and access control.  ProxyGatewaySettings.
        public const string HOSTSETTINGS = "HOSTSETTINGS";
        public const string GROUPSECURITY = "GROUPSECURITY";
        public const string PROXYGROUPSECURITY = "PROXYGROUPSECURITY";
        public const string HOSTSECURITY = "HOSTSECURITY";
        public const string PROXYHOSTSECURITY = "PROXYHOSTSECURITY";
        public const string REMOTEHOSTSECURITY = "REMOTEHOSTSECURITY";
        public const string TSUSERSSECURITY = "TSUSERSSECURITY";
        public const string PROXYREMOTEHOSTSECURITY = "PROXYREMOTEHOSTSECURITY";
        public const string PROXYTSUSERSSECURITY = "PROXYTSUSERSSECURITY";
        public const string GATEWAYSECURITY = "GATEWAYSECURITY";
        public const string PROXYGATEWAYSECURITY = "PROXGATEWAYSECURITY";
        public const string USERGATEWAYSECURITY = "USERGATEWAYSECURITY";
        public const string ACTIVERECORDINGSPOPUP = "ACTIVERECORDINGSPOPUP";
        public const string RECORDINGIDHASH = "RECORDINGIDHASH";
        public const string TOPTENUSERHOSTS = "TOPTENUSERHOSTS";
        public const string USERGROUPCACHE = "USERGROUPCACHE";
        public const string BROWSERIPADDRESS = "BROWSERIPADDRESS";
        public const string BROWSERINFO = "BROWSERINFO";
        public const string CLICKONCEREADY = "CLICKONCEREADY";
        public const string WEBRCREADY = "WEBRCREADY";
        public const string MAXMANAGEDHOSTSHD = "MAXMANAGEDHOSTSHD";
        public const string ISMODLICENSED = "ISMODLICENSED";
        public const string LOCATIONHREF = "LOCATIONHREF";
        public const string CUSTOMLOGO = "CUSTOMLOGO";
        public const string CUSTOMMENUIMAGES = "CUSTOMMENUIMAGES";
        public const string USERDATETIMEFORMAT = "USERDATETIMEFORMAT";
        public const string PROXYAUTORECORDINGSECURITY = "PROXYAUTORECORDINGSECURITY";
        public const string LOGGEDINUSERGROUPS = "LOGGEDINUSERGROUPS";
        public const string LOGGEDINUSERGROUPSCOUNT = "LOGGEDINUSERGROUPSCOUNT";
        public const string SUBSCRIPTIONNAME = "SUBSCRIPTIONNAME";
        public const string ISRECORDINGSUPPORTED = "ISRECORDINGSUPPORTED";
        public const string ISAUTORECORDINGSUPPORTED = "ISAUTORECORDINGSUPPORTED";
        public const string TRIGGERRULEEDIT = "TRIGGERRULEEDIT";
        public const string TRIGGERPARAMEDIT = "TRIGGERPARAMEDIT";
        public const string GATEWAYCERTHEALTH = "GATEWAYCERTHEALTH";
    }

    /// <summary>
    /// Describes a well-known SID by name and value with an enabled flag and an OS version range;
    /// MinOSVersion always holds a value while MaxOSVersion may be null, so only the upper bound
    /// can be absent.
    /// </summary>
    public class WellKnownSid : ProxyBase
    {
        public string ObjectName { get; set; }
        public string SidValue { get; set; }
        public bool IsEnabled { get; set; }
        public int MinOSVersion { get; set; }
        public int? MaxOSVersion { get; set; }
    }

    /// <summary>
    /// Typed collection of WellKnownSid records with no members of its own.
    /// </summary>
    public class WellKnownSidCollection : ProxyCollectionBase<WellKnownSid>
    {
    }
}
