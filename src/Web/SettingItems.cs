using System;
using System.Text;
using System.Security;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;
using Proxy.Common.Enums;
using Proxy.Common.Resources;
using Proxy.Common.Utils;


namespace Proxy.Entity.Web
{
    /// <summary>
    /// One setting in a Setting Group, where the Setting Group contains many Setting Items.
    /// </summary>
    public abstract class SettingItemBase
    {
        /// <summary>
        /// CTOR
        /// </summary>
        ////----------------------------
        protected SettingItemBase()
        {
            Id     = Guid.NewGuid();
            Status = DataState.ClientDataStateUnchanged;
        }
     
        /// <summary>
        /// ID of the setting item.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Name of the group this setting item belongs to
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Group this setting item belongs to
        /// </summary>
        public SettingGroup Group { get; set; }

        /// <summary>
        /// State of this setting item
        /// </summary>
        public DataState Status { get; set; }

        /// <summary>
        /// Browser locale. This is need for Setting items that need to display
        /// value in oder to be able to localize those displayed values.
        /// </summary>
        ////------------------------------
        public string BrowserLocale
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Represents a string SettingItem in BUI.
    /// 
    /// Example: Security - HOD Extension Tag 
    /// </summary>
    public class StringSettingItem : SettingItemBase
    {
        /// <summary>
        /// CTOR
        /// </summary>
        ////------------------------------
        public StringSettingItem(string name, SettingGroup group, string value)
            : base()
        {
            Name = name;
            Group = group;
            Value = value;
        }
        
        /// <summary>
        /// String value of the setting item.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets the setting item's value at max length provided
        /// </summary>
        /// <param name="MaxLen"></param>
        /// <returns></returns>
        ////------------------------------
        public string ValueMaxLen(int MaxLen)
        {
            if (MaxLen <= 0) return "";
            if (this.Value.Length <= MaxLen) return this.Value;

            if (MaxLen <= 3) return this.Value.Substring(0, MaxLen);
            return this.Value.Substring(0, MaxLen - 3) + "...";
        }

        /// <summary>
        /// Gets the string value encoded
        /// </summary>
        ////----------------------------------
        public string EncodedValue
        {
            get { return ProxyUtils.EncodeString(Value); }
        }
    }

    /// <summary>
    /// Represents a boolean SettingItem in BUI.
    /// 
    /// Example: Security - Enable FTP Control Connections Only 
    /// </summary>
    public class BoolSettingItem : SettingItemBase
    {
        /// <summary>
        /// CTOR
        /// </summary>
        ////------------------------------
        public BoolSettingItem(string name, SettingGroup group, bool value, string locale)
            : base()
        {
            Name = name;
            Group = group;
            Value = value;
            BrowserLocale = locale;
        }

        /// <summary>
        /// Boolean value of the setting item.
        /// </summary>
        public bool Value { get; set; }
        
        /// <summary>
        /// Gets a display string for this Gateway boolean value
        /// </summary>
        ////------------------------------
        public string DisplayValue
        { 
            get 
            {
                return Value ? LocalizeManager.Localize.LocalizeString("IDS_YES", BrowserLocale) : LocalizeManager.Localize.LocalizeString("IDS_NO", BrowserLocale);
            }
        }
    }

    /// <summary>
    /// Represents an integer SettingItem in BUI.
    /// 
    /// Example: Security - Minimum HOD Extension Tag Length
    /// </summary>
    public class IntSettingItem : SettingItemBase
    {
        /// <summary>
        /// CTOR
        /// </summary>
        ////------------------------------
        public IntSettingItem(string name, SettingGroup group, int value)
            : base()
        {
            Name = name;
            Group = group;
            Value = value;
        }

        /// <summary>
        /// Int value of the setting item.
        /// </summary>
        public int Value { get; set; }
    }

    /// <summary>
    /// Represents a SettingItem for Auto-Recording Groups List 
    /// in BUI.
    /// 
    /// Example: Auto-Recording Groups List
    /// </summary>
    public class AutoRecordingGroupsList : SettingItemBase
    {
        /// <summary>
        /// Value that contains the id of the groups
        /// in comma delimited way.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Represents a collection of group to be displayed.
        /// </summary>
        public GroupsListItemCollection  GroupsList {get;set;}

        /// <summary>
        /// Indicates if the auto recording is 
        /// enabled or not.
        /// </summary>
        public bool AutoRecordingEnabled { get; set; }

        /// <summary>
        /// Gets a string array containing the group ID
        /// </summary>
        ////-------------------------------
        public string[] GroupsArray
        {
            get  { return Value.Split(','); }
        }

        /// <summary>
        /// Gets or sets the display string that contains
        /// the group names in a comma delimiter.
        /// </summary>
        ////-------------------------------
        public string GroupsDisplayList
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a GroupsList object from current state
        /// </summary>
        ////------------------------------
        public GroupsList GroupsListDialog
        {
            get
            {
                return new GroupsList(GroupListDisplayMode.AutoRecordingGroupsList, Value, AutoRecordingEnabled);
            }
        }      

        /// <summary>
        /// Retrieves the group names from the list of group objects provided.
        /// </summary>
        /// <param name="refGroups"></param>
        ////--------------------------------
        public bool TranslateGroupIdToNames(UserGroupCollection refGroups)
        {
            bool status = true;
            Guid groupId;
            StringBuilder groupList = new StringBuilder();

            foreach (String x in GroupsArray)
            {
                if (Guid.TryParse(x, out groupId))
                {
                    UserGroup group = refGroups.Where(
                                        g => g.GroupId == groupId
                                      ).FirstOrDefault();

                    if (group == null)
                    {
                        status = false;
                        continue;
                    }

                    groupList.Append(groupList.Length > 0 ? "," : String.Empty);
                    groupList.Append(group.GroupNameWithParentPath);
                }
            }

            GroupsDisplayList = groupList.ToString();
            return status;
        }
    }

    /// <summary>
    /// Represents a setting item for Auto-Recording Users list in BUI.
    /// 
    /// Example: Auto-Recording Users List
    /// </summary>
    public class AutoRecordingUsersList : SettingItemBase
    {
        /// <summary>
        /// Represents a collection of group to be displayed.
        /// </summary>
        public ProxyAccountCollection Value { get; set; }

        /// <summary>
        /// Gets the display string that contains
        /// the user names in a comma delimiter.
        /// </summary>
        ////-------------------------------
        public string UsersDisplayList
        {
            get 
            {
                StringBuilder sb = new StringBuilder();
                foreach (ProxyAccount pAcnt in Value)
                {
                    sb.Append( pAcnt.AccountName + "," );
                }

                return sb.ToString().TrimEnd(',');
            }
        }

        /// <summary>
        /// DataState of Auto-Recording User List
        /// </summary>
        ////-----------------------
        public DataState DataState { get; set; }
    }

    /// <summary>
    /// Represents a setting item for Host Management in BUI.
    /// 
    /// Example: Host Managment Indicating if host should be automatically move
    /// </summary>
    public class HostManagementSettingItem : SettingItemBase
    {
        /// <summary>
        /// Current host management setting item  
        /// </summary>
        public HostManagement Value { get; set; }

        /// <summary>
        /// Indicates if Gateway is set to auto move host
        /// </summary>
        ////-------------------------------
        public bool AutoMoveHosts 
        { 
            get
            {
                return (Value == HostManagement.AutoMoveHosts || Value == HostManagement.AutoMoveHostAndUser);
            }
        }

        /// <summary>
        /// Indicates if Gateway is set to auto move users
        /// </summary>
        ////-------------------------------
        public bool AutoMoveUsers
        {
            get
            {
                return (Value == HostManagement.AutoMoveUser || Value == HostManagement.AutoMoveHostAndUser);
            }
        }
    }

    /// <summary>
    /// Represents a setting item for HOD File Delivery Mode.
    /// 
    /// Displays as File vs Inline in BUI
    /// </summary>
    public class HODFileDeliveryModeSettingItem : SettingItemBase
    {
        /// <summary>
        /// Current HOD File Delivery Mode setting item 
        /// </summary>
        public HODFileDeliveryMode Value { get; set; }

        /// <summary>
        /// Indicates if Gateway is file mode
        /// </summary>
        ////-------------------------------
        public bool FileMode
        {
            get
            {
                return (Value == HODFileDeliveryMode.File);
            }
        }

        /// <summary>
        /// Indicates if Gateway is inline mode
        /// </summary>
        ////-------------------------------
        public bool InlineMode
        {
            get
            {
                return (Value == HODFileDeliveryMode.Inline);
            }
        }
      
        /// <summary>
        /// CTOR
        /// </summary>
        public HODFileDeliveryModeSettingItem()
        {
        }

        /// <summary>
        /// Gets a display string for this value
        /// </summary>
        ////------------------------------
        public string DisplayValue
        {
            get
            {
                return Value == HODFileDeliveryMode.Inline ? LocalizeManager.Localize.LocalizeString("LBL_INLINE", BrowserLocale) : LocalizeManager.Localize.LocalizeString("LBL_FILE", BrowserLocale);
            }
        }
    }

    /// <summary>
    /// Represents a setting item for User Database Management.
    /// 
    /// Displays as Grant Permissions vs Require Permissions in BUI
    /// </summary>
    public class HostPermissionSettingItem : SettingItemBase
    {
        /// <summary>
        /// Current Host Permission setting item 
        /// </summary>
        public HostPermission Value { get; set; }

        /// <summary>
        /// Indicates if Gateway has permit None poicy
        /// </summary>
        ////-------------------------------
        public bool PermitNone
        {
            get
            {
                return (Value == HostPermission.None);
            }
        }
      
        /// <summary>
        /// Indicates if Gateway has permit Grant policy
        /// </summary>
        ////-------------------------------
        public bool PermitGrant
        {
            get
            {
                return (Value == HostPermission.Grant);
            }
        }

        /// <summary>
        /// Indicates if Gateway has permit Request policy
        /// </summary>
        ////-------------------------------
        public bool PermitRequest
        {
            get
            {
                return (Value == HostPermission.Request);
            }
        }

        /// <summary>
        /// Gets a display string for this value
        /// </summary>
        ////------------------------------
        public string DisplayValue
        {
            get
            {
                if (Value == HostPermission.Grant)
                {
                    return LocalizeManager.Localize.LocalizeString("LBL_REQUIRED", BrowserLocale);
                }
                else if (Value == HostPermission.Request)
                {
                    return LocalizeManager.Localize.LocalizeString("LBL_REQUESTED", BrowserLocale);
                }

                return LocalizeManager.Localize.LocalizeString("IDS_NONE", BrowserLocale);
            }
        }
    }

    /// <summary>
    /// A SettingItem for HOD Extension Tag. It gets the tag name
    /// and the tag value from the combined value in this format
    /// <TagName>=<TagValue>
    /// </summary>
    public class HodExtensionTagSettingItem : SettingItemBase
    {
        /// <summary>
        /// Value in the form of <TagName>=<TagValue>
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets the tag name from the <TagName>=<TagValue> presentation:
        /// </summary>
        ////------------------------------
        public string TagName
        {
            get { return ProxyUtils.ExtractTagName(Value); }
        }

        /// <summary>
        /// Gets the tag value from the <TagName>=<TagValue> presentation:
        /// </summary>
        ////------------------------------
        public string TagValue
        {
            get { return ProxyUtils.ExtractTagValue(Value); }
        }
    }

    /// <summary>
    /// Represents a setting item for HOD Host Services Enabled.
    /// 
    /// Displays as:    Enabled vs Disabled
    /// </summary>
    public class HostServicesEnabledSettingItem : SettingItemBase
    {
        /// <summary>
        /// HOD Host Services Enabled
        /// 
        /// note: This setting item is flags based
        /// </summary>
        public HostServicesEnabled Value { get; set; }

        /// <summary>
        /// Indicates if Gateway service Chat is enabled
        /// </summary>
        ////-------------------------------
        public bool Chat
        {
            get
            {
                return ((Value & HostServicesEnabled.Chat) == HostServicesEnabled.Chat);
            }
        }

        /// <summary>
        /// Indicates if Gateway service Clipboard Transfer is enabled
        /// </summary>
        ////-------------------------------
        public bool ClipboardTransfer
        {
            get
            {
                return ((Value & HostServicesEnabled.ClipboardTransfer) == HostServicesEnabled.ClipboardTransfer);
            }
        }

        /// <summary>
        /// Indicates if Gateway service File Transfer is enabled
        /// </summary>
        ////-------------------------------
        public bool FileTransfer
        {
            get
            {
                return ((Value & HostServicesEnabled.FileTransfer) == HostServicesEnabled.FileTransfer);
            }
        }

        /// <summary>
        /// Indicates if Gateway service Input Control is enabled
        /// </summary>
        ////-------------------------------
        public bool InputControl
        {
            get
            {
                return ((Value & HostServicesEnabled.InputControl) == HostServicesEnabled.InputControl);
            }
        }

        /// <summary>
        /// Indicates if Gateway service Remote Management is enabled
        /// </summary>
        ////-------------------------------
        public bool RemoteManagement
        {
            get
            {
                return ((Value & HostServicesEnabled.RemoteManagement) == HostServicesEnabled.RemoteManagement);
            }
        }

        /// <summary>
        /// Indicates if Gateway service Remote Printing is enabled
        /// </summary>
        ////-------------------------------
        public bool RemotePrinting
        {
            get
            {
                return ((Value & HostServicesEnabled.RemotePrinting) == HostServicesEnabled.RemotePrinting);
            }
        }

        /// <summary>
        /// CTOR
        /// </summary>
        public HostServicesEnabledSettingItem()
        {
        }

        /// <summary>
        /// Gets a display string for this value
        /// </summary>
        ////------------------------------
        public string DisplayValue
        {
            get
            {
                StringBuilder sb = new StringBuilder();
              
                if ((Value & HostServicesEnabled.InputControl) == HostServicesEnabled.InputControl)
                {
                    sb.Append(LocalizeManager.Localize.LocalizeString("IDC_SERVICE_INPUTCONTROL", BrowserLocale) + ", ");
                }

                if ((Value & HostServicesEnabled.FileTransfer) == HostServicesEnabled.FileTransfer)
                {
                    sb.Append(LocalizeManager.Localize.LocalizeString("IDC_SERVICE_FILETRANSFER", BrowserLocale) + ", ");
                }

                if ((Value & HostServicesEnabled.ClipboardTransfer) == HostServicesEnabled.ClipboardTransfer)
                {
                    sb.Append(LocalizeManager.Localize.LocalizeString("IDC_SERVICE_CLIPBOARD", BrowserLocale) + ", ");
                }

                if ((Value & HostServicesEnabled.RemoteManagement) == HostServicesEnabled.RemoteManagement)
                {
                    sb.Append(LocalizeManager.Localize.LocalizeString("IDC_SERVICE_REMOTEMGMT", BrowserLocale) + ", ");
                }

                if ((Value & HostServicesEnabled.RemotePrinting) == HostServicesEnabled.RemotePrinting)
                {
                    sb.Append(LocalizeManager.Localize.LocalizeString("IDC_SERVICE_REMOTEPRINTING", BrowserLocale) + ", ");
                }

                if ((Value & HostServicesEnabled.Chat) == HostServicesEnabled.Chat)
                {
                    sb.Append(LocalizeManager.Localize.LocalizeString("IDC_SERVICE_CHAT", BrowserLocale) + ", ");
                }

                return sb.ToString().TrimEnd(',', ' ');
            }
        }
    }

    /// <summary>
    /// Represents a setting item for HOD Persistent Context Mode.
    /// 
    /// Displays as Ask User vs Persist in BUI
    /// </summary>
    public class HodContextModeSettingItem : SettingItemBase
    {
        /// <summary>
        /// Current HOD Persistent Context Mode setting item 
        /// </summary>
        public HodContextMode Value { get; set; }

        /// <summary>
        /// Indicates if Gateway is in Ask Mode
        /// </summary>
        ////-------------------------------
        public bool AskMode
        {
            get
            {
                return (Value == HodContextMode.AskUser);
            }
        }

        /// <summary>
        /// Indicates if Gateway is in Persist Mode
        /// </summary>
        ////-------------------------------
        public bool PersistMode
        {
            get
            {
                return (Value == HodContextMode.PersistUserSessions);
            }
        }

        /// <summary>
        /// Indicates if Gateway is in On Demand Mode
        /// </summary>
        ////-------------------------------
        public bool OnDemandMode
        {
            get
            {
                return (Value == HodContextMode.PersistUserSessionsOnDemand);
            }
        }

        /// <summary>
        /// Gets a display string for this value
        /// </summary>
        ////------------------------------
        public string DisplayValue
        {
            get
            {
                if (Value == HodContextMode.AskUser)
                {
                    return LocalizeManager.Localize.LocalizeString("LBL_HOD_CONTEXT_MODE_ASK", BrowserLocale);
                }
                else if(Value == HodContextMode.PersistUserSessions)
                {
                    return LocalizeManager.Localize.LocalizeString("LBL_HOD_CONTEXT_MODE_PERSIST", BrowserLocale);
                }

                return LocalizeManager.Localize.LocalizeString("LBL_HOD_CONTEXT_MODE_ONDEMAND", BrowserLocale);
            }
        }
    }

    /// <summary>
    /// Represents a setting item for Audit File Roll Over.
    /// 
    /// Displays as Minute vs Daily vs Weekly in BUI
    /// </summary>
    public class AuditFileRolloverSettingItem : SettingItemBase
    {
        /// <summary>
        /// Current Audit File Roll Over setting item 
        /// </summary>
        public AuditFileRollover Value { get; set; }

        private SortListItemCollection _ddlValues;
        public SortListItemCollection AuditRolloverItems 
        {
            get
            {
                if (null == _ddlValues)
                {
                    SortListItemCollection items = new SortListItemCollection();
                    items.Add(new SortListItem() { Text = LocalizeManager.Localize.LocalizeString("IDS_AUDIT_ROLLOVER_MIN", BrowserLocale), Value = ((int)AuditFileRollover.Minute).ToString() });
                    items.Add(new SortListItem() { Text = LocalizeManager.Localize.LocalizeString("IDS_AUDIT_ROLLOVER_DAILY", BrowserLocale), Value = ((int)AuditFileRollover.Daily).ToString() });
                    items.Add(new SortListItem() { Text = LocalizeManager.Localize.LocalizeString("IDS_AUDIT_ROLLOVER_WEEKLY", BrowserLocale), Value = ((int)AuditFileRollover.Weekly).ToString() });
                    _ddlValues = items;
                }
                return _ddlValues;
            }
        }

        /// <summary>
        /// Gets a display string for this value
        /// </summary>
        ////------------------------------
        public string DisplayValue
        {
            get
            {
                switch (Value)
                {
                    case AuditFileRollover.Minute:  return LocalizeManager.Localize.LocalizeString("IDS_AUDIT_ROLLOVER_MIN", BrowserLocale);
                    case AuditFileRollover.Daily:   return LocalizeManager.Localize.LocalizeString("IDS_AUDIT_ROLLOVER_DAILY", BrowserLocale);
                    case AuditFileRollover.Weekly:  return LocalizeManager.Localize.LocalizeString("IDS_AUDIT_ROLLOVER_WEEKLY", BrowserLocale);
                    default:                        return string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Represents a setting item for Schedule Settings.
    /// </summary>
    public class ScheduleSettingItem : SettingItemBase
    {
        /// <summary>
        /// Current Gateway schedule setting value
        /// </summary>
        public GatewaySchedule Value { get; set; }
    }

    /// <summary>
    /// Represents a setting item for Profile Settings.
    /// </summary>
    public class ProfileSettingItem : SettingItemBase
    {
        /// <summary>
        /// Current Gateway profile setting value
        /// </summary>
        public GatewayUserModeProfile Value { get; set; }

        /// <summary>
        /// Parses a flattened JSON encoded profile to the GatewayUserModeProfile
        /// 
        /// Helper function to be shared.
        /// </summary>
        /// <param name="profileJson"></param>
        ////-------------------------------
        public static GatewayUserModeProfile Parse(string profileJson)
        {
            JObject profileObj = JObject.Parse(profileJson);
            if (null != profileObj)
            {
                return new GatewayUserModeProfile()
                {
                     ProfileId = profileObj["key"].Value<string>(),
                     GatewayBandWidthLimit = profileObj["bandwidthlimit"].Value<int>(),
                     BgPollingFrequency = profileObj["bgpollingfrequency"].Value<int>(),
                     CaptureFrequency = profileObj["capturefrequency"].Value<int>(),
                     Description = profileObj["description"].Value<string>(),
                     FgPollingFrequency = profileObj["fgpollingfrequency"].Value<int>(),
                     ImageType = (ImageType)profileObj["imagetype"].Value<int>(),
                     ImageQuality = profileObj["imagequality"].Value<int>(),
                };
            }

            return null;
        }

        private SortListItemCollection _ddlValues;
        public SortListItemCollection ImageTypeItems
        {
            get
            {
                if (null == _ddlValues)
                {
                    SortListItemCollection items = new SortListItemCollection();
                    items.Add(new SortListItem() { Text = LocalizeManager.Localize.LocalizeString("IDS_IMAGETYPE_HEXTILE", BrowserLocale), Value = ((int)ImageType.Hextile).ToString() });
                    items.Add(new SortListItem() { Text = LocalizeManager.Localize.LocalizeString("IDS_IMAGETYPE_JPEG", BrowserLocale), Value = ((int)ImageType.JPEG).ToString() });
                    _ddlValues = items;
                }
                return _ddlValues;
            }
        }
    }

    /// <summary>
    /// Represents a setting item for Protocol Settings.
    /// </summary>
    public class ProtocolSettingItem : SettingItemBase
    {
        /// <summary>
        /// Current Gateway protocol setting value
        /// </summary>
        public GatewayProtocolDescriptor Value { get; set; }
    }
  
    /// <summary>
    /// Represents a setting item for OnDemand Apps URL
    /// </summary>
    public class OnDemandAppsUrlSettingItem : SettingItemBase
    {
        /// <summary>
        /// Current OnDemandAppsUrl mode
        /// </summary>
        public OnDemandAppsMode Value { get; set; }

        /// <summary>
        /// Indicates if Gateway is using the Web Console OnDemand Apps
        /// </summary>
        ////-------------------------------
        public bool IsOnDemandAppsWebConsole
        {
            get
            {
                return (Value == OnDemandAppsMode.WebConsole);
            }
        }

        /// <summary>
        /// Indicates if Gateway is using OEM Hosted OnDemand Apps
        /// </summary>
        ////-------------------------------
        public bool IsOnDemandAppsOEMHosted
        {
            get
            {
                return (Value == OnDemandAppsMode.OEMHostedOnDemandApps);
            }
        }

        /// <summary>
        /// Indicates if Gateway is using custom OnDemand Apps
        /// </summary>
        ////-------------------------------
        public bool IsOnDemandAppsCustom
        {
            get
            {
                return (Value == OnDemandAppsMode.Custom);
            }
        }

        /// <summary>
        /// Gets the Web Console On Demand Apps Mode value
        /// </summary>
        ////
        public int OnDemandAppsWebConsoleValue
        {
            get
            {
                return OnDemandAppsMode.WebConsole.GetHashCode();
            }
        }

        /// <summary>
        /// Gets the OEM Hosted On Demand Apps Mode value
        /// </summary>
        ////
        public int OnDemandAppsOEMHostedValue
        {
            get
            {
                return OnDemandAppsMode.OEMHostedOnDemandApps.GetHashCode();
            }
        }

        /// <summary>
        /// Gets the Custom On Demand Apps Mode value
        /// </summary>
        ////
        public int OnDemandAppsCustomValue
        {
            get
            {
                return OnDemandAppsMode.Custom.GetHashCode();
            }
        }
    }

    /// <summary>
    /// Represents a setting item whose value is kept in a SecureString.
    /// </summary>
    public class SecureStringSettingItem : SettingItemBase
    {
        /// <summary>
        /// CTOR
        /// </summary>
        ////------------------------------
        public SecureStringSettingItem(string name, SettingGroup group)
            : base()
        {
            Name = name;
            Group = group;
            ValueSet = false;
        }

        /// <summary>
        /// Stores the provided value in a SecureString.
        /// </summary>
        /// <param name="value"></param>
        ////------------------------------
        public void SetValue(string value)
        {
            SecureString secure = new SecureString();
            foreach (char c in value.ToCharArray())
            {
                secure.AppendChar(c);
            }

            InternalValue = secure;
            ValueSet = true;
        }

        /// <summary>
        /// Secure storage of the value.
        /// </summary>
        private SecureString InternalValue { get; set; }

        /// <summary>
        /// Gets the plain string value of the setting item.
        /// </summary>
        ////------------------------------
        public string Value
        {
            get { return ReadSecureStringValue(); }
        }

        /// <summary>
        /// Reads the plain string out of the SecureString.
        /// </summary>
        ////------------------------------
        private string ReadSecureStringValue()
        {
            IntPtr bstr = Marshal.SecureStringToBSTR(InternalValue);
            string value = Marshal.PtrToStringBSTR(bstr);
            Marshal.ZeroFreeBSTR(bstr);
            return value;
        }

        /// <summary>
        /// Indicates if a value has been set.
        /// </summary>
        public bool ValueSet { get; set; }
    }

    /// <summary>
    /// Represents a class that contains the schedule for
    /// scheduled tasks.
    /// </summary>
    public class GatewaySchedule : ProxyWebBase
    {
        private HashSet<string> _months;
        private HashSet<int> _days;
        private HashSet<string> _weekdays;
        private HashSet<int> _hours;

        /// <summary>
        /// Editable property
        /// </summary>
        ////-----------------------
        public bool Editable
        {
            get;
            set;
        }

        /// <summary>
        /// Browser locale for localization
        /// </summary>
        ////-----------------------
        public string BrowserLocale
        {
            get;
            set;
        }

        private ScheduleType _scheduleType = ScheduleType.Unknown;
        public ScheduleType TaskScheduleType
        {
            get
            {
                if (ScheduleType.Unknown == _scheduleType)
                {
                    _scheduleType = ComputeScheduleType();
                }
                return _scheduleType;
            }
            set
            { 
                _scheduleType = value; 
            }
        }

        public string DisplaySchedule
        {
            get
            {
                Localize localizer = LocalizeManager.Localize;

                if (ScheduleType.Advanced == TaskScheduleType)
                {
                    if (!string.IsNullOrEmpty(this.DaysOfMonth))
                    {                        
                        return string.Format(localizer.LocalizeString("IDS_FMT_ADVANCED_SCHEDULE_DAY_OF_MONTH", BrowserLocale), Months, DaysOfMonth, Hours, Minutes);
                    }
                    else
                    {                        
                        return string.Format(localizer.LocalizeString("IDS_FMT_ADVANCED_SCHEDULE_DAY_OF_WEEK", BrowserLocale), Months, DaysOfWeek, Hours, Minutes);
                    }
                }
                else if (ScheduleType.Periodic == TaskScheduleType)
                {
                    return string.Format(localizer.LocalizeString("IDS_FMT_PERIODIC_SCHEDULE", BrowserLocale), RepeatCount, TimeDisplay, RepeatInterval);
                }
                else if (this.Sunday && this.Monday && this.Tuesday && this.Wednesday && this.Thursday && this.Friday && this.Saturday)
                {
                    return string.Format(localizer.LocalizeString("IDS_FMT_ONCE_SCHEDULE", BrowserLocale),
                                            localizer.LocalizeString("IDS_FMT_DAILY", BrowserLocale),
                                            TimeDisplay);
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(this.Sunday ? localizer.LocalizeString("IDS_SUN", BrowserLocale) + "," : string.Empty);
                    sb.Append(this.Monday ? localizer.LocalizeString("IDS_MON", BrowserLocale) + "," : string.Empty);
                    sb.Append(this.Tuesday ? localizer.LocalizeString("IDS_TUE", BrowserLocale) + "," : string.Empty);
                    sb.Append(this.Wednesday ? localizer.LocalizeString("IDS_WED", BrowserLocale) + "," : string.Empty);
                    sb.Append(this.Thursday ? localizer.LocalizeString("IDS_THU", BrowserLocale) + "," : string.Empty);
                    sb.Append(this.Friday ? localizer.LocalizeString("IDS_FRI", BrowserLocale) + "," : string.Empty);
                    sb.Append(this.Saturday ? localizer.LocalizeString("IDS_SAT", BrowserLocale) + "," : string.Empty);

                    return string.Format(localizer.LocalizeString("IDS_FMT_ONCE_SCHEDULE", BrowserLocale), sb.ToString().TrimEnd(','), TimeDisplay);
                }
            }
        }

        /// <summary>
        /// Gets the "Execute Once Daily or Specific Days" schedule type value
        /// </summary>
        ////--------------------
        public int ScheduleOnceDailyValue
        {
            get
            {                
                return ScheduleType.ExecuteOnce.GetHashCode();
            }
        }

        /// <summary>
        /// Gets the "Reoccurs Every Number of Hours" schedule type value
        /// </summary>
        ////-------------------
        public int SchedulePeriodicValue
        {
            get
            {
                return ScheduleType.Periodic.GetHashCode();
            }
        }

        /// <summary>
        /// Gets the "Advanced Schedule" schedule type value
        /// </summary>
        ////-------------------
        public int ScheduleAdvancedValue
        {
            get
            {
                return ScheduleType.Advanced.GetHashCode();
            }
        }

        /// <summary>
        /// Returns true if the schedule is ExecuteOnce type
        /// </summary>
        ////-----------------------
        public bool OnceDailySchedule
        {
            get
            {
                return (ScheduleType.ExecuteOnce == this.TaskScheduleType);
            }
        }

        /// <summary>
        /// Returns true if the schedule is Periodic type
        /// </summary>
        ////-----------------------
        public bool PeriodicSchedule
        {
            get
            {
                return (ScheduleType.Periodic == this.TaskScheduleType);
            }
        }

        /// <summary>
        /// Returns true if the schedule is Advanced type
        /// </summary>
        ////-----------------------
        public bool AdvancedSchedule
        {
            get
            {
                return (ScheduleType.Advanced == this.TaskScheduleType);
            }
        }
        
        /// <summary>
        /// Gets the days of the month when the task would occur
        /// </summary>
        public string DaysOfMonth { get; set; }

        /// <summary>
        /// Gets days of week where 1 =Sun, 2=Mon, 3=Tue, 4=Wed, 5=Thu, 6=Fri, 7=Sat
        /// </summary>
        public string DaysOfWeek { get; set; }
        
        /// <summary>
        /// Gets the hours of the day when the task would occur
        /// </summary>
        public string Hours { get; set; }

        /// <summary>
        /// Gets the minute that the task will occur
        /// </summary>        
        public string Minutes { get; set; }
        
        /// <summary>
        /// Gets the months that the task will occur
        /// </summary>     
        public string Months { get; set; }

        /// <summary>
        /// Gets Sunday checkbox state.
        /// </summary>
        public bool Sunday
        {
            get
            {
                return (this.ParsedDaysOfWeek.Contains("1")) || (this.ParsedDaysOfWeek.Contains("Sun"));
            }
        }

        /// <summary>
        /// Gets Monday checkbox state.
        /// </summary>
        public bool Monday
        {
            get
            {
                return this.ParsedDaysOfWeek.Contains("2") || this.ParsedDaysOfWeek.Contains("Mon");
            }
        }

        /// <summary>
        /// Gets Tuesday checkbox state.
        /// </summary>
        public bool Tuesday
        {
            get
            {
                return this.ParsedDaysOfWeek.Contains("3") || this.ParsedDaysOfWeek.Contains("Tue");
            }
        }

        /// <summary>
        /// Gets Wednesday checkbox state.
        /// </summary>
        public bool Wednesday
        {
            get 
            { 
                return this.ParsedDaysOfWeek.Contains("4") || this.ParsedDaysOfWeek.Contains("Wed"); 
            }
        }

        /// <summary>
        /// Gets Thursday checkbox state.
        /// </summary>
        public bool Thursday
        {
            get
            {
                return this.ParsedDaysOfWeek.Contains("5") || this.ParsedDaysOfWeek.Contains("Thu");
            }
        }

        /// <summary>
        /// Gets Friday checkbox state.
        /// </summary>
        public bool Friday
        {
            get
            {
                return this.ParsedDaysOfWeek.Contains("6") || this.ParsedDaysOfWeek.Contains("Fri");
            }
        }

        /// <summary>
        /// Gets Saturday checkbox state.
        /// </summary>
        public bool Saturday
        {
            get
            {
                return this.ParsedDaysOfWeek.Contains("7") || this.ParsedDaysOfWeek.Contains("Sat");
            }
        }

        /// <summary>
        /// Gets the hours and minutes in the form of hh:mm for the time box.
        /// </summary>
        public string TimeOfDay
        {
            get
            {
                if (!string.IsNullOrEmpty(Hours.Trim()) && !string.IsNullOrEmpty(Minutes.Trim()))
                {
                    return (int.Parse(Hours.Split(',')[0]) < 10 ? "0" + Hours.Split(',')[0] : Hours.Split(',')[0]) 
                            + ":" + (int.Parse(Minutes.Split(',')[0]) < 10 ? "0" + (int.Parse(Minutes.Split(',')[0])).ToString() : Minutes.Split(',')[0]);
                }
                else { return "00:00"; }
            }
        }

        /// <summary>
        /// Gets the hours and minutes in the form of the short time pattern (local)
        /// </summary>
        public string TimeDisplay
        {
            get
            {
                try
                {
                    if (BrowserLocale.Equals("en-US"))
                    {
                        return DateTime.Parse(TimeOfDay).ToString("t");
                    }

                    return DateTime.Parse(TimeOfDay).ToString((new CultureInfo(BrowserLocale)).DateTimeFormat.ShortTimePattern);       
                }
                catch (Exception) {}
                //------ this one shouldn't happen but if so...
                return TimeOfDay;
            }
        }

        /// <summary>
        /// Returns the interval between every N hours if multiple hours are specified, null otherwise 
        /// </summary>
        public int? RepeatInterval 
        { 
            get 
            {
                int? interval = null;
                int start = -1;

                if (this.ParsedHours.Count > 1)
                {
                    foreach (int hour in this.ParsedHours)
                    {
                        if (-1 == start)
                        {
                            start = hour;
                        }
                        else
                        {
                            interval = hour - start;
                            break;
                        }
                    }
                }

                return interval;
            }
        }

        public int? RepeatCount 
        {
            get 
            {
                if(string.IsNullOrEmpty(this.DaysOfWeek.Trim()) && string.IsNullOrEmpty(this.DaysOfMonth.Trim()) && 
                    string.IsNullOrEmpty(this.Months.Trim()) &&  this.ParsedHours.Count > 0)
                {
                    return this.ParsedHours.Count;
                }

                return null;
            }
        }

        public int MaxRepeatCount
        {
            get
            {
                if (this.RepeatInterval == null)
                {
                    return 1;
                }

                else if ((int)Math.Round((double)(24 / this.RepeatInterval)) != 0)
                {
                    return (int)Math.Round((double)(24 / this.RepeatInterval));
                }

                return 1;
            }
        }

        public void ClearParsedValues()
        {
            _months = null;
            _days = null;
            _weekdays = null;
            _hours = null;
        }

        
        private ScheduleType ComputeScheduleType()
        {
            ScheduleType type = ScheduleType.Advanced;

            if (!string.IsNullOrEmpty(this.DaysOfWeek.Trim()) &&
                this.DaysOfWeek.Length >= 1 &&
                string.IsNullOrEmpty(this.DaysOfMonth.Trim()) &&
                string.IsNullOrEmpty(this.Months.Trim()) &&
                !string.IsNullOrEmpty(this.Hours.Trim()) &&
                this.Hours.IndexOf(",") == -1 &&
                !string.IsNullOrEmpty(this.Minutes.Trim()) &&
                this.Minutes.IndexOf(",") == -1)
            {
                type = ScheduleType.ExecuteOnce;
            }
            else if (string.IsNullOrEmpty(this.DaysOfWeek.Trim()) &&
                    string.IsNullOrEmpty(this.DaysOfMonth.Trim()) &&
                    string.IsNullOrEmpty(this.Months.Trim()) &&
                    !string.IsNullOrEmpty(this.Hours.Trim()) &&
                    this.Hours.IndexOf(",") != -1 &&
                    !string.IsNullOrEmpty(this.Minutes.Trim()) &&
                    this.Minutes.IndexOf(",") == -1)
            {
                type = ScheduleType.Periodic;
            }
            else 
            {
                type = ScheduleType.Advanced;
            }

            return type;
        }

        /// <summary>
        /// Gets the months parsed from the Months property. Use this
        /// to test for the existance of a month.
        /// </summary>
        private HashSet<string> ParsedMonths
        {
            get
            {
                if (null == _months)
                {
                    _months = new HashSet<string>();
                    if (!string.IsNullOrEmpty(this.Months.Trim()))
                    {
                        foreach (string month in this.Months.Split(','))
                        {
                            _months.Add(month);
                        }
                    }
                }

                return _months;
            }
        }


        /// <summary>
        /// Gets the specific days parsed from the DaysOfMonth property. Use this
        /// to test for the existance of a day.
        /// </summary>
        private HashSet<string> ParsedDays
        {
            get
            {
                if (null == _days)
                {
                    _days = new HashSet<int>();
                    if (!string.IsNullOrEmpty(this.DaysOfMonth.Trim()))
                    {
                        foreach (string day in this.DaysOfMonth.Split(','))
                        {
                            _weekdays.Add(day);
                        }
                    }
                }

                return _weekdays;
            }
        }

        /// <summary>
        /// Gets the weekdays parsed from the DaysOfWeek property. Use this
        /// to test for the existance of a weekday.
        /// </summary>
        private HashSet<string> ParsedDaysOfWeek
        {
            get
            {
                if (null == _weekdays)
                {
                    _weekdays = new HashSet<string>();
                    if (!string.IsNullOrEmpty(this.DaysOfWeek.Trim()))
                    {
                        foreach (string day in this.DaysOfWeek.Split(','))
                        {
                            _weekdays.Add(day);
                        }
                    }
                }

                return _weekdays;
            }
        }


        /// <summary>
        /// Gets the hours parsed from the Hours property. Use this
        /// to test for the existance of a specific hour.
        /// </summary>
        private HashSet<int> ParsedHours
        {
            get
            {
                if (null == _hours)
                {
                    _hours = new HashSet<int>();
                    if (!string.IsNullOrEmpty(this.Hours.Trim()))
                    {
                        foreach (string hour in this.Hours.Split(','))
                        {
                            _hours.Add(int.Parse(hour));
                        }
                    }
                }

                return _hours;
            }
        }


        /// <summary>
        /// Check for valid week days/
        /// </summary>
        public bool IsValidWeekDay(string weekDays, out string err)
        {
            err = string.Empty;

            foreach (string item in weekDays.Split(','))
            {
                if (!_weekDaysList.Contains(item.ToLower()))
                {
                    err = item;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Check for valid months.  
        /// </summary>
        public bool IsValidMonth(string months, out string err)
        {
            err = string.Empty;

            foreach (string item in months.Split(','))
            {
                if (!_monthsList.Contains(item.ToLower()))
                {
                    err = item;
                    return false;
                }
            }

            return true;
        }

        #region Dataset Helper Members

        private HashSet<string> _monthsList = new HashSet<string>(new string[] {
                                                                            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12",
                                                                            "jan", "feb", "mar", "apr", "may", "jun", "jul", "aug", "sep", "oct", "nov", "dec"
                                                                            });

        private HashSet<string> _weekDaysList = new HashSet<string>(new string[] {
                                                                            "1", "2", "3", "4", "5", "6", "7",
                                                                            "sun", "mon", "tue", "wed", "thu", "fri", "sat"
                                                                            });
		#endregion
    }
}
