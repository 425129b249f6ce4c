using System.ComponentModel.DataAnnotations;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Host Permission
    /// </summary>
    public class ProxyHostPermission : ProxyBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyHostPermission"/> class.
        /// </summary>
        public ProxyHostPermission()
        {
        }

        /// <summary>
        /// Gets or sets SettingsRead
        /// </summary>
        public bool HostsettingsRead { get; set; }

        /// <summary>
        /// Gets or sets HostReadAnyPermissions
        /// </summary>
        public bool HostReadAnyPermissions { get; set; }

        /// <summary>
        /// Gets or sets SetSecurityPermissions
        /// </summary>
        public bool SetSecurityPermissions { get; set; }

        /// <summary>
        /// Gets or sets HostsettingsReadGatewayConfigs
        /// </summary>
        public bool HostsettingsReadGatewayConfigs { get; set; }

        /// <summary>
        /// Gets or sets HostsettingsWriteGatewayConfigs
        /// </summary>
        public bool HostsettingsWriteGatewayConfigs { get; set; }

        /// <summary>
        /// Gets or sets HostSettingsWrite
        /// </summary>
        public bool HostsettingsWrite { get; set; }

        /// <summary>
        /// Gets or sets HostsettingsWriteEx
        /// </summary>
        public bool HostsettingsWriteEx { get; set; }

        /// <summary>
        /// Gets or sets HostsettingsWriteAccess
        /// </summary>
        public bool HostsettingsWriteAccess { get; set; }

        /// <summary>
        /// Gets or sets HostsettingsReadLicenses
        /// </summary>
        public bool HostsettingsReadLicenses { get; set; }

        /// <summary>
        /// Gets or sets HostsettingsWriteLicenses
        /// </summary>
        public bool HostsettingsWriteLicenses { get; set; }

        /// <summary>
        /// Gets or sets HostsettingsReadConfiguration
        /// </summary>
        public bool HostsettingsReadConfiguration { get; set; }

        /// <summary>
        /// Gets or sets HostsettingsReadPermissions
        /// </summary>
        public bool HostsettingsReadPermissions { get; set; }

        /// <summary>
        /// Gets or sets HostsettingsWritePermissions
        /// </summary>
        public bool HostsettingsWritePermissions { get; set; }

        /// <summary>
        /// Gets or sets HostsettingsTakeOwnership
        /// </summary>
        public bool HostsettingsTakeOwnership { get; set; }

        /// <summary>
        /// Gets or sets HostsettingsReadWriteExtensionTags
        /// </summary>
        public bool HostsettingsReadWriteExtensionTags { get; set; }

        /// <summary>
        /// Gets or sets RunningLocalSettingsAsNormalUser
        /// </summary>
        public bool RunningLocalSettingsAsNormalUser { get; set; }

        /// <summary>
        /// Gets or sets TSUsersReadPermissions
        /// </summary>
        public bool TSUsersReadPermissions { get; set; }

        /// <summary>
        /// Gets or sets HostadminReadHostStatus
        /// </summary>
        public bool HostadminReadHostStatus { get; set; }

        /// <summary>
        /// Gets or sets HostadminTerminateConnection
        /// </summary>
        public bool HostadminTerminateConnection { get; set; }

        /// <summary>
        /// Gets or sets HostadminPauseResumeScreenCap
        /// </summary>
        public bool HostadminPauseResumeScreenCap { get; set; }

        /// <summary>
        /// Gets or sets HostadminReadPermissions
        /// </summary>
        public bool HostadminReadPermissions { get; set; }

        /// <summary>
        /// Gets or sets HostadminWritePermissions
        /// </summary>
        public bool HostadminWritePermissions { get; set; }

        /// <summary>
        /// Gets or sets HostadminTakeOwnership
        /// </summary>
        public bool HostadminTakeOwnership { get; set; }

        /// <summary>
        /// Gets or sets HostserviceReadPermissions
        /// </summary>
        public bool HostserviceReadPermissions { get; set; }

        /// <summary>
        /// Gets or sets HostserviceWritePermissions
        /// </summary>
        public bool HostserviceWritePermissions { get; set; }

        /// <summary>
        /// Gets or sets HostserviceTakeOwnership
        /// </summary>
        public bool HostserviceTakeOwnership { get; set; }

        /// <summary>
        /// Gets or sets HostSettingsTSRead
        /// </summary>
        public bool HostsettingsTSRead { get; set; }

        /// <summary>
        /// Gets or sets SuppressAlwaysSupported
        /// </summary>
        public bool SuppressAlwaysSupported { get; set; }

        /// <summary>
        /// Gets or sets SuppressEnabledSupported
        /// </summary>
        public bool SuppressEnabledSupported { get; set; }

        /// <summary>
        /// Gets or sets SupportPermitScreenBlankingOnConnect
        /// </summary>
        public bool SupportPermitScreenBlankingOnConnect { get; set; }

        /// <summary>
        /// Gets or sets SupportPermitScreenBlankingOnStartup
        /// </summary>
        public bool SupportPermitScreenBlankingOnStartup { get; set; }

        /// <summary>
        /// Gets or sets SupportRebootOnDisconnect
        /// </summary>
        public bool SupportRebootOnDisconnect { get; set; }

        /// <summary>
        /// Gets or sets SupportLogoutOnDisconnect
        /// </summary>
        public bool SupportLogoutOnDisconnect { get; set; }

        /// <summary>
        /// Gets or sets SupportGatewayCapabilities
        /// </summary>
        public bool SupportGatewayCapabilities { get; set; }

        /// <summary>
        /// Gets or sets SupportConfigByGateway
        /// </summary>
        public bool SupportConfigByGateway { get; set; }

        /// <summary>
        /// Gets or sets SupportUseWindowsSecurity
        /// </summary>
        public bool SupportUseWindowsSecurity { get; set; }

        /// <summary>
        /// Gets or sets SupportSecurityProxy
        /// </summary>
        public bool SupportSecurityProxy { get; set; }

        /// <summary>
        /// Gets or sets SupportAllowRemoteAdmin
        /// </summary>
        public bool SupportAllowRemoteAdmin { get; set; }

        /// <summary>
        /// Gets or sets SupportNormalizePerformance
        /// </summary>
        public bool SupportNormalizePerformance { get; set; }

        /// <summary>
        /// Gets or sets SupportUseEncryption
        /// </summary>
        public bool SupportUseEncryption { get; set; }

        /// <summary>
        /// Gets or sets SupportLockWorkstationOnDisconnect
        /// </summary>
        public bool SupportLockWorkstationOnDisconnect { get; set; }

        /// <summary>
        /// Gets or sets SupportManageVisualEffects
        /// </summary>
        public bool SupportManageVisualEffects { get; set; }

        /// <summary>
        /// Gets or sets SupportProtocolTCP
        /// </summary>
        public bool SupportProtocolTCP { get; set; }

        /// <summary>
        /// Gets or sets SupportAltPorts
        /// </summary>
        public bool SupportAltPorts { get; set; }

        /// <summary>
        /// Gets or sets SupportAddressRestrictionsTCP
        /// </summary>
        public bool SupportAddressRestrictionsTCP { get; set; }

        /// <summary>
        /// Gets or sets SupportAddressRestrictionsIP
        /// </summary>
        public bool SupportAddressRestrictionsIP { get; set; }

        /// <summary>
        /// Gets or sets SupportPreferredCiphers
        /// </summary>
        public bool SupportPreferredCiphers { get; set; }

        /// <summary>
        /// Gets or sets SupportControlConnections
        /// </summary>
        public bool SupportControlConnections { get; set; }

        /// <summary>
        /// Gets or sets SupportUserModeProfiles
        /// </summary>
        public bool SupportUserModeProfiles { get; set; }

        /// <summary>
        /// Gets or sets SupportHostNotifications
        /// </summary>
        public bool SupportHostNotifications { get; set; }

        /// <summary>
        /// Gets or sets SupportWatermarks
        /// </summary>
        public bool SupportWatermarks { get; set; }

        /// <summary>
        /// Gets or sets SupportShowBugPanel
        /// </summary>
        public bool SupportShowBugPanel { get; set; }

        /// <summary>
        /// Gets or sets SupportLockWorkstationOnDefault
        /// </summary>
        public bool SupportLockWorkstationOnDefault { get; set; }

        /// <summary>
        /// Gets or sets SupportKernelMode
        /// </summary>
        public bool SupportKernelMode { get; set; }

        /// <summary>
        /// Gets or sets SupportKernelModeVersionCheck
        /// </summary>
        public bool SupportKernelModeVersionCheck { get; set; }

        /// <summary>
        /// Gets or sets SupportUserModeScreenCapture
        /// </summary>
        public bool SupportUserModeScreenCapture { get; set; }

        /// <summary>
        /// Gets or sets SupportTSSettings
        /// </summary>
        public bool SupportTSSettings { get; set; }

        /// <summary>
        /// Gets or sets SupportHextileEncoding
        /// </summary>
        public bool SupportHextileEncoding { get; set; }

        /// <summary>
        /// Gets or sets SupportDropAllowAccessInControlPanel
        /// </summary>
        public bool SupportDropAllowAccessInControlPanel { get; set; }

        /// <summary>
        /// Gets or sets SupportTerminalServices
        /// </summary>
        public bool SupportTerminalServices { get; set; }

        /// <summary>
        /// Gets or sets SupportTSUsers
        /// </summary>
        public bool SupportTSUsers { get; set; }

        /// <summary>
        /// Gets or sets SupportDisableAeroGlass
        /// </summary>
        public bool SupportDisableAeroGlass { get; set; }

        /// <summary>
        /// Gets or sets SupportExtensionTags
        /// </summary>
        public bool SupportExtensionTags { get; set; }

        /// <summary>
        /// Gets or sets SupportRunningAsRootInstance
        /// </summary>
        public bool SupportRunningAsRootInstance { get; set; }

        /// <summary>
        /// Gets or sets SupportHostActiveUsers
        /// </summary>
        public bool SupportHostActiveUsers { get; set; }

        /// <summary>
        /// Gets or sets SupportCitrixDesktopOnly
        /// </summary>
        public bool SupportCitrixDesktopOnly { get; set; }

        /// <summary>
        /// Gets or sets SupportKernelModeAdvSettings
        /// </summary>
        public bool SupportKernelModeAdvSettings { get; set; }

        /// <summary>
        /// Gets or sets SupportDropProtocolIPX
        /// </summary>
        public bool SupportDropProtocolIPX { get; set; }

        /// <summary>
        /// Gets or sets SupportRemoteSecurity_v9
        /// </summary>
        public bool SupportRemoteSecurity_v9 { get; set; }

        /// <summary>
        /// Gets or sets SupportWebSocketProtocols
        /// </summary>
        public bool SupportWebSocketProtocols { get; set; }

        /// <summary>
        /// Gets or sets SupportHostServicesEnabled
        /// </summary>
        public bool SupportHostServicesEnabled { get; set; }

        /// <summary>
        /// Gets or sets SupportSensitiveToLockScreen
        /// </summary>
        public bool SupportSensitiveToLockScreen { get; set; }

        /// <summary>
        /// Gets or sets SupportNoSimplePassword
        /// </summary>
        public bool SupportNoSimplePassword { get; set; }

        /// <summary>
        /// Gets or sets SupportNoBeep
        /// </summary>
        public bool SupportNoBeep { get; set; }

        /// <summary>
        /// Gets or sets SupportNoAppearance
        /// </summary>
        public bool SupportNoAppearance { get; set; }

        /// <summary>
        /// Gets or sets SupportNoAccess
        /// </summary>
        public bool SupportNoAccess { get; set; }

        /// <summary>
        /// Gets or sets SupportNoAccessTimes
        /// </summary>
        public bool SupportNoAccessTimes { get; set; }

        /// <summary>
        /// Gets or sets SupportNoPermissionToConnect
        /// </summary>
        public bool SupportNoPermissionToConnect { get; set; }

        /// <summary>
        /// Gets or sets SupportNoConfigureEncryption
        /// </summary>
        public bool SupportNoConfigureEncryption { get; set; }

        /// <summary>
        /// Gets or sets SupportNoConnectionRestrictions
        /// </summary>
        public bool SupportNoConnectionRestrictions { get; set; }

        /// <summary>
        /// Gets or sets SupportNoLicense
        /// </summary>
        public bool SupportNoLicense { get; set; }

        /// <summary>
        /// Gets or sets SupportNoPeerToPeer
        /// </summary>
        public bool SupportNoPeerToPeer { get; set; }

        /// <summary>
        /// Gets or sets SupportNoUDP
        /// </summary>
        public bool SupportNoUDP { get; set; }

        /// <summary>
        /// Gets or sets SupportTLSSecurityModel
        /// </summary>
        public bool SupportTLSSecurityModel { get; set; }

        /// <summary>
        /// Gets or sets SupportNoAdvancedCaptureSettings
        /// </summary>
        public bool SupportNoAdvancedCaptureSettings { get; set; }

        /// <summary>
        /// Gets or sets SupportRemoteSysInfoReport
        /// </summary>
        public bool SupportRemoteSysInfoReport { get; set; }

        /// <summary>
        /// Gets or sets SupportHostPIN
        /// </summary>
        public bool SupportHostPIN { get; set; }

        /// <summary>
        /// Gets or sets StationNameEditable
        /// </summary>
        public bool StationNameEditable { get; set; }

        /// <summary>
        /// Gets or sets PasswordEditable
        /// </summary>
        public bool PasswordEditable { get; set; }

        /// <summary>
        /// Gets or sets BeepOnConnectEditable
        /// </summary>
        public bool BeepOnConnectEditable { get; set; }

        /// <summary>
        /// Gets or sets BeepEveryEditable
        /// </summary>
        public bool BeepEveryEditable { get; set; }

        /// <summary>
        /// Gets or sets ShowBugPanelEditable
        /// </summary>
        public bool ShowBugPanelEditable { get; set; }

        /// <summary>
        /// Gets or sets WatermarksEditable
        /// </summary>
        public bool WatermarksEditable { get; set; }

        /// <summary>
        /// Gets or sets IdleAppearanceEditable
        /// </summary>
        public bool IdleAppearanceEditable { get; set; }

        /// <summary>
        /// Gets or sets ConnectedAppearanceEditable
        /// </summary>
        public bool ConnectedAppearanceEditable { get; set; }

        /// <summary>
        /// Gets or sets AccessEditable
        /// </summary>
        public bool AccessEditable { get; set; }

        /// <summary>
        /// Gets or sets AccessTimesEditable
        /// </summary>
        public bool AccessTimesEditable { get; set; }

        /// <summary>
        /// Gets or sets HostServicesEditable
        /// </summary>
        public bool HostServicesEditable { get; set; }

        /// <summary>
        /// Gets or sets PermissionEditable
        /// </summary>
        public bool PermissionEditable { get; set; }

        /// <summary>
        /// Gets or sets GrantTimeEditable
        /// </summary>
        public bool GrantTimeEditable { get; set; }

        /// <summary>
        /// Gets or sets RequestTimeEditable
        /// </summary>
        public bool RequestTimeEditable { get; set; }

        /// <summary>
        /// Gets or sets KeySuppressionEditable
        /// </summary>
        public bool KeySuppressionEditable { get; set; }

        /// <summary>
        /// Gets or sets ScreenBlankingEditable
        /// </summary>
        public bool ScreenBlankingEditable { get; set; }

        /// <summary>
        /// Gets or sets RebootEditable
        /// </summary>
        public bool RebootEditable { get; set; }

        /// <summary>
        /// Gets or sets NormalizePerformanceEditable
        /// </summary>
        public bool NormalizePerformanceEditable { get; set; }

        /// <summary>
        /// Gets or sets SettingsSecurityEditable
        /// </summary>
        public bool SettingsSecurityEditable { get; set; }

        /// <summary>
        /// Gets or sets AllowRemoteAdminEditable
        /// </summary>
        public bool AllowRemoteAdminEditable { get; set; }

        /// <summary>
        /// Gets or sets ConfigByGatewayEditable
        /// </summary>
        public bool ConfigByGatewayEditable { get; set; }

        /// <summary>
        /// Gets or sets ConnectByGatewayEditable
        /// </summary>
        public bool ConnectByGatewayEditable { get; set; }

        /// <summary>
        /// Gets or sets AccessControlPanelEditable
        /// </summary>
        public bool AccessControlPanelEditable { get; set; }

        /// <summary>
        /// Gets or sets LicensesEditable
        /// </summary>
        public bool LicensesEditable { get; set; }

        /// <summary>
        /// Gets or sets LogoutOnDisconnectEditable
        /// </summary>
        public bool LogoutOnDisconnectEditable { get; set; }

        /// <summary>
        /// Gets or sets AdminPasswordEditable
        /// </summary>
        public bool AdminPasswordEditable { get; set; }

        /// <summary>
        /// Gets or sets AdminPasswordRequiredEditable
        /// </summary>
        public bool AdminPasswordRequiredEditable { get; set; }

        /// <summary>
        /// Gets or sets UseWindowsSecurityEditable
        /// </summary>
        public bool UseWindowsSecurityEditable { get; set; }

        /// <summary>
        /// Gets or sets SecurityProxyEditable
        /// </summary>
        public bool SecurityProxyEditable { get; set; }

        /// <summary>
        /// Gets or sets EmergencyPasswordEditable
        /// </summary>
        public bool EmergencyPasswordEditable { get; set; }

        /// <summary>
        /// Gets or sets UseEncryptionEditable
        /// </summary>
        public bool UseEncryptionEditable { get; set; }

        /// <summary>
        /// Gets or sets ConnectSoundEditable
        /// </summary>
        public bool ConnectSoundEditable { get; set; }

        /// <summary>
        /// Gets or sets DisconnectSoundEditable
        /// </summary>
        public bool DisconnectSoundEditable { get; set; }

        /// <summary>
        /// Gets or sets PeriodicSoundEditable
        /// </summary>
        public bool PeriodicSoundEditable { get; set; }

        /// <summary>
        /// Gets or sets LockWorkstationOnDisconnectEditable
        /// </summary>
        public bool LockWorkstationOnDisconnectEditable { get; set; }

        /// <summary>
        /// Gets or sets ProtocolsEditable
        /// </summary>
        public bool ProtocolsEditable { get; set; }

        /// <summary>
        /// Gets or sets GatewayConfigsEditable
        /// </summary>
        public bool GatewayConfigsEditable { get; set; }

        /// <summary>
        /// Gets or sets ServiceSecurityEditable
        /// </summary>
        public bool ServiceSecurityEditable { get; set; }

        /// <summary>
        /// Gets or sets AdminSecurityEditable
        /// </summary>
        public bool AdminSecurityEditable { get; set; }

        /// <summary>
        /// Gets or sets VisualEffectsEditable
        /// </summary>
        public bool VisualEffectsEditable { get; set; }

        /// <summary>
        /// Gets or sets ManageVisualEffectsEditable
        /// </summary>
        public bool ManageVisualEffectsEditable { get; set; }

        /// <summary>
        /// Gets or sets PreferredCiphersEditable
        /// </summary>
        public bool PreferredCiphersEditable { get; set; }

        /// <summary>
        /// Gets or sets PreferUserModeEditable
        /// </summary>
        public bool PreferUserModeEditable { get; set; }

        /// <summary>
        /// Gets or sets UserModeProfilesEditable
        /// </summary>
        public bool UserModeProfilesEditable { get; set; }

        /// <summary>
        /// Gets or sets HostNotificationsEditable
        /// </summary>
        public bool HostNotificationsEditable { get; set; }

        /// <summary>
        /// Gets or sets LockWorkstationOnDefaultEditable
        /// </summary>
        public bool LockWorkstationOnDefaultEditable { get; set; }

        /// <summary>
        /// Gets or sets SensitiveToLockScreenEditable
        /// </summary>
        public bool SensitiveToLockScreenEditable { get; set; }

        /// <summary>
        /// Gets or sets TSSettingsEditable
        /// </summary>
        public bool TSSettingsEditable { get; set; }

        /// <summary>
        /// Gets or sets TSUsersEditable
        /// </summary>
        public bool TSUsersEditable { get; set; }

        /// <summary>
        /// Gets or sets ExtensionTagsEditable
        /// </summary>
        public bool ExtensionTagsEditable { get; set; }

        /// <summary>
        /// Gets or sets AllowKernelModeEditable
        /// </summary>
        public bool AllowKernelModeEditable { get; set; }

        /// <summary>
        /// Gets or sets AttachAtStartupEditable
        /// </summary>
        public bool AttachAtStartupEditable { get; set; }

        /// <summary>
        /// Gets or sets CitrixDesktopOnlyEditable
        /// </summary>
        public bool CitrixDesktopOnlyEditable { get; set; }

        /// <summary>
        /// Gets or sets KernelWaitTimeoutEditable
        /// </summary>
        public bool KernelWaitTimeoutEditable { get; set; }

        /// <summary>
        /// Gets or sets KernelRingBufferSizeEditable
        /// </summary>
        public bool KernelRingBufferSizeEditable { get; set; }
    }
}
