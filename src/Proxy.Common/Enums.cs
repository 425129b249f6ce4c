/*
 * The enumerations the entity layer reads and writes. Members are the ones the entities use; where
 * one setting stands under two names (HostPermission, HostServicesEnabled, ImageType), the second
 * name is an alias with the same value.
 */
using System;

namespace Proxy.Common.Enums
{
    /// <summary>0 grants; Deny (AE_DENIED on the host pages) refuses the listed addresses.</summary>
    public enum AccessMode { Deny = 1, AE_DENIED = Deny }

    public enum AlertParamDataType { }

    public enum AuditFileRollover { Minute, Daily, Weekly }

    public enum BlankScreen { BSE_BLANK_NEVER, BSE_BLANK_ALWAYS, BSE_BLANK_PERMIT }

    public enum ContextMenuLinkType { }

    public enum DataState { Unchanged, New, Deleted, SavePending, Unmodified, ClientDataStateUnchanged }

    public enum EventType { }

    public enum GatewayConfigControlMode { Automatic, Never, Always }

    public enum GatewayConfigSecurityModel { Original, SharedSecret, Windows, RequireWindows, TLSValidation }

    public enum GroupListDisplayMode { AutoRecordingGroupsList }

    /// <summary>
    /// Base kinds lie outside 0x00FF0000; System, Sticky and ActiveDirectory are flag bits inside it.
    /// </summary>
    [Flags]
    public enum GroupType
    {
        Normal = 0,
        AllHosts = 1,
        MyHosts = 2,
        Transient = 3,
        TerminalServices = 4,
        Unmanaged = 5,
        SystemInfo = 6,
        TsInstalledHostRecordingsUnmanaged = 7,
        System = 0x00010000,
        Sticky = 0x00020000,
        ActiveDirectory = 0x00040000
    }

    public enum HODFileDeliveryMode { File, Inline }

    public enum HodContextMode { AskUser, PersistUserSessions, PersistUserSessionsOnDemand }

    public enum HostAccess { HA_PERMIT, HA_LOCK, HA_TIME }

    public enum HostGroupingPolicy { AddRuleGroupsIfManaged, ManageHostIfMatched, ManageHost, SetHostRuleGroups }

    public enum HostGroupingRuleType { Domains, Tags, IPv4, SearchDomains }

    public enum HostManagement { AutoMoveHosts = 1, AutoMoveUser = 2, AutoMoveHostAndUser = 3 }

    [Flags]
    public enum HostNotificationFlags { NF_TOOLTIP = 1, NF_TOASTER = 2, NF_SHOW_ACTIVE = 4 }

    public enum HostPermission
    {
        None = 0,
        Grant = 1,
        Request = 2,
        HPE_NONE_REQUIRED = None,
        HPE_ADMIN_GRANTS = Grant,
        HPE_USER_REQUESTS = Request
    }

    public enum HostReportType { SysInfo }

    public enum HostService { HostAccess }

    [Flags]
    public enum HostServicesEnabled
    {
        InputControl = 1,
        FileTransfer = 2,
        ClipboardTransfer = 4,
        RemoteManagement = 8,
        RemotePrinting = 16,
        Chat = 32,
        Input = InputControl,
        Clipboard = ClipboardTransfer
    }

    public enum HostSettingGroup
    {
        Status = 0, General, Security, Options, Access, VisualEffects, Network, Gateways, Screen,
        TerminalService, Diagnotics, Tags, License, Information
    }

    public enum HostType { }

    public enum ImageType { IMAGE_JPEG = 1, IMAGE_HEXTILE = 4, Hextile = IMAGE_HEXTILE, JPEG = IMAGE_JPEG, Jpg = IMAGE_JPEG }

    public enum LastHostStatus { Connected }

    public enum ManageVisualEffectsMode { MVE_NEVER, MVE_ALWAYS, MVE_PERMIT }

    public enum NetworkItemType { IPV4Standard, IPV4Subnet, IPV4Batch, IPV6Standard, IPV6Subnet }

    public enum NetworkTarget { Internal, NT_PROXY }

    public enum OnDemandAppsMode { WebConsole, OEMHostedOnDemandApps, Custom }

    public enum PollingNetworkType { BroadcastIPV4, ScanIPV4Range, BroadcastIPV6LinkLocal, BroadcastIPV6SiteLocal, IPV6Single }

    public enum PropagationType { Null, ThisGroupOnly, ThisGroupAndSubGroups }

    public enum PropertyFlags { }

    public enum ProxyAccountType { Invalid, User, Group, Unknown }

    public enum ProxySecurityType
    {
        GatewayOperationRights, GatewayDataRights, GatewaySettingsRights, GroupRights, HostRights, HostSessionRights,
        SessionSecurity, TSUserRights, HostSettingsRights, HostServiceRights, HostAdminRights
    }

    public enum RecordingGroupBy { Windows, Machine, StartedBy }

    public enum RecordingStatus { }

    public enum RequiredAdminPassword { RAP_USE_MASTER_CONNECT, RAP_SAME_AS_CONNECT_PASSWORD }

    public enum ScheduleType { Unknown, ExecuteOnce, Periodic, Advanced }

    public enum SettingGroup
    {
        General, WebSettings, Schedule, Protocols, Audit, RetentionSettings, Recording, AutoRecording, HostGrouping, Hod,
        Information, Network, AccessInternal, AccessExternal
    }

    public enum SuppressKeys { SKE_SUPPRESS_NEVER, SKE_SUPPRESS_ALWAYS, SKE_SUPPRESS_PERMIT }

    public enum TriggerParamType { }

    public enum UserCategoryEnum { access, group }

    [Flags]
    public enum VisualEffectsFlags
    {
        VEF_APP_NONE = 0,
        VEF_DESK_BMP_YES = 0x01,
        VEF_DESK_BMPADV_YES = 0x02,
        VEF_FONTSMOOTHING_YES = 0x04,
        VEF_FULLDRAG_YES = 0x08,
        VEF_MOUSEEFFECTS_YES = 0x10,
        VEF_SCREENSAVER_YES = 0x20,
        VEF_UIEFFECTS_YES = 0x40,
        VEF_TSAEROGLASS_YES = 0x80,
        VEF_APP_ALL = 0xFF
    }

    public enum WindowAppearance { WAE_NOSHOW, WAE_DEFAULT }
}
