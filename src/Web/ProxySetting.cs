/*
 * Holds a gateway's configuration values, their min/max bounds and per-area view and edit flags
 * for a web settings page, and turns them into localized display rows grouped by SettingGroup. The
 * public properties are set from outside; then DisplaySettings or DisplayNetworkSettings is read,
 * and each getter builds its dictionary from the values present at that moment and caches it.
 * After that, changed property values are not shown until ClearDisplay resets the main cache; the
 * network cache has no reset. A group appears only when its view flag is true (recording groups
 * also need their support flag), and every row copies its area's edit flag. Helper getters format
 * the host-on-demand timeout and the additional-gateway list, and ParseNetwork splits
 * comma-separated address settings into 1-based dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Linq;
using Proxy.Common.Enums;
using Proxy.Entity.Gateway;
using Proxy.Common.Resources;
using Proxy.Log;
using Proxy.Console;
using Proxy.Common.Utils;
using Newtonsoft.Json.Linq;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Apart from the two lazily built display dictionaries and the two cached dropdown lists, all
    /// state is what callers assign through the public properties. The display builders read many
    /// of those properties without null checks, so every setting object used by a visible group
    /// must be assigned before the first display read.
    /// </summary>
    public class ProxySetting
    {
        /// <summary>
        /// Prefix letters stamped onto rows only by PopulateDisplayNetworkSettrigs. In each network
        /// or access group the first row gets A and the second gets B; only the Network group has a
        /// third row, which gets C.
        /// </summary>
        private const string GROUP_PREFIX_A = "A";
        private const string GROUP_PREFIX_B = "B";
        private const string GROUP_PREFIX_C = "C";

        /// <summary>
        /// Cache behind DisplaySettings. Null means it has not been built yet or was reset by
        /// ClearDisplay.
        /// </summary>
        private Dictionary<SettingGroup, SettingItemCollection> displaySettings;
        /// <summary>
        /// Cache behind DisplayNetworkSettings. Nothing in this class sets it back to null once it
        /// has been built.
        /// </summary>
        private Dictionary<SettingGroup, SettingItemCollection> displayNetworkSettings;
        /// <summary>
        /// Locale passed to every LocalizeString call in both builders. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private string browserLocale = null;
        /// <summary>
        /// Used in a String.Replace of the ~ProductName~ token. If it is null, Replace removes the
        /// token rather than failing.
        /// </summary>
        private string brandName = null;
        /// <summary>
        /// Cached dropdown lists, each built on its first read by DefaultTableSizeItems or
        /// HodPermissionToConnectDurationItems. Every later read returns the same instance.
        /// </summary>
        private SortListItemCollection _ddlValues;
        private SortListItemCollection _ddlDurationValues;

        /// <summary>
        /// Leaves browserLocale and brandName null. The builders still run, but they look up
        /// resources with a null locale and strip the product-name token from labels.
        /// </summary>
        public ProxySetting() { }

        /// <summary>
        /// Stores the locale and brand used by every localized label. Both values are fixed for the
        /// life of the object because no setter exists for either.
        /// </summary>
        public ProxySetting(string locale, string brand)
        {
            browserLocale = locale;
            brandName = brand;
        }

        //Gets the browserLocale.
        public string BrowserLocale { get { return browserLocale; } }

        #region Setting for Display

        ////////////////////////////////////////////////////////////////////////////////////
        /// Populate the list for display
        ////////////////////////////////////////////////////////////////////////////////////
        public void ClearDisplay()
        {
            // Drops only the main display cache, so the next DisplaySettings read rebuilds it from
            // the current property values. displayNetworkSettings is left untouched.
            displaySettings = null;
        }

        /// <summary>
        /// Returns the cached dictionary by reference. Changes a caller makes to it are therefore
        /// seen by every later read until ClearDisplay is called.
        /// </summary>
        public Dictionary<SettingGroup, SettingItemCollection> DisplaySettings
        {
            get
            {
                if (displaySettings == null)
                {
                    // If building throws, for example because a visible group reads an unassigned
                    // setting, the exception propagates and displaySettings stays null. The next
                    // read then tries the whole build again.
                    displaySettings = PopulateDisplaySettrigs();
                }

                return displaySettings;
            }
        }

        /// <summary>
        /// Same lazy pattern as DisplaySettings, but with no reset path. It reflects the network
        /// and access values present at its first read for as long as the object lives.
        /// </summary>
        public Dictionary<SettingGroup, SettingItemCollection> DisplayNetworkSettings
        {
            get
            {
                if (displayNetworkSettings == null)
                {
                    // A failed build leaves the field null, so a later read retries, just as in
                    // DisplaySettings.
                    displayNetworkSettings = PopulateDisplayNetworkSettrigs();
                }

                return displayNetworkSettings;
            }
        }

        /// <summary>
        /// Walks each settings area in a fixed sequence and adds a group only when its view
        /// condition holds. An area the user cannot view is absent from the dictionary, not present
        /// and empty. Every row is a string-typed SettingItem that shares one localized edit
        /// caption and carries the area's edit flag. Values come from each setting object's Value
        /// or DisplayValue, with integers turned into bare numbers by ToString.
        /// </summary>
        private Dictionary<SettingGroup, SettingItemCollection> PopulateDisplaySettrigs()
        {            
            // Debug trace for the whole build. Each group below writes its own trace line as well,
            // which the network builder does not do.
            LogManager.PrxLog.WriteDebug("ProxySetting::PopulateDisplaySettrigs");

            // Localizer fetched once and reused for every label in this build.
            Localize localize = LocalizeManager.Localize;
            string groupName;
            // Caption for each row's edit action. It is computed once and shared by every row of
            // every group.
            string text = localize.LocalizeString("IDS_ACTION_EDIT", browserLocale);
            // Nullable because the Information group stores null. Every other group overwrites
            // this with its own boolean edit flag before adding rows, so no group inherits the
            // previous group's value.
            bool? editPerm = false;

            // Keys are SettingGroup values, and each branch adds a different key exactly once.
            // Dictionary.Add cannot hit a duplicate key in a single build.
            Dictionary<SettingGroup, SettingItemCollection> list = new Dictionary<SettingGroup, SettingItemCollection>();

            // general
            if (ViewGeneralPermission)
            {
                // General group: thirteen rows, all carrying EditGeneralPermission.
                LogManager.PrxLog.WriteDebug("ProxySetting::SettingGroup - General");

                SettingItemCollection generalList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_GENERAL", browserLocale);
                // Copied into all thirteen General rows. Later groups replace it before use.
                editPerm = EditGeneralPermission;
                
                // The server version appears here under General with the general edit flag and
                // again in the Information group with a null flag. In both places the
                // ~ProductName~ token in the label is replaced by brandName.
                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_GATEWAY_SERVER_VERSION", browserLocale).Replace("~ProductName~", brandName),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = GatewayVersion.Value,
                    GroupId = (int)SettingGroup.General,
                    GroupName= groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Station name shown exactly as stored.
                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_STATION_NAME", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = GatewayName.Value,
                    GroupId = (int)SettingGroup.General,
                    GroupName= groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // AutoMoveHosts is read as a plain bool and rendered as localized yes/no text, not
                // through a DisplayValue property.
                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_AUTO_MANAGE_HOSTS", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HostManagement.AutoMoveHosts ? localize.LocalizeString("IDS_YES", browserLocale): localize.LocalizeString("IDS_NO", browserLocale),
                    GroupId = (int)SettingGroup.General,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Shows the default group's name. DefaultManagedGroupId is never read by this
                // builder.
                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_DEFAULT_GROUP", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = DefaultManagedGroupName.Value,
                    GroupId = (int)SettingGroup.General,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Unlike the yes/no rows in this group, this boolean uses the item's own
                // DisplayValue text.
                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_USERAUTHORITY", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = ReportUserAuthority.DisplayValue,
                    GroupId = (int)SettingGroup.General,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // The three age limits are shown as bare integers with no unit. A stored 0 appears
                // as "0".
                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_MAX_HOSTSTATUSAGE", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = MaxHostStatusAge.Value.ToString(),
                    GroupId = (int)SettingGroup.General,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_MAX_HOSTAGE", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = MaxHostAge.Value.ToString(),
                    GroupId = (int)SettingGroup.General,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_MAX_HODAGE", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = MaxHodAge.Value.ToString(),
                    GroupId = (int)SettingGroup.General,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // CleanEmptyADGroups.Value is used directly as the condition for the localized yes
                // or no text.
                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_DELETE_EMPTY_AD_GROUPS", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = CleanEmptyADGroups.Value ? localize.LocalizeString("IDS_YES", browserLocale): localize.LocalizeString("IDS_NO", browserLocale),
                    GroupId = (int)SettingGroup.General,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // The four timeout rows appear in the order warning, additional, reconnect, input.
                // Their values are bare second counts converted with ToString.
                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_LOGOUT_WARNING", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AutoLogoutWarningSeconds.Value.ToString(),
                    GroupId = (int)SettingGroup.General,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_LOGOUT_ADDITIONAL", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AutoLogoutAdditionalSeconds.Value.ToString(),
                    GroupId = (int)SettingGroup.General,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_LOGOUT_RECONNECT", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AutoLogoutReconnectSeconds.Value.ToString(),
                    GroupId = (int)SettingGroup.General,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // The input timeout is the last General row. Its bounds are
                // AutoInputTimeoutSecondsMin/Max, which this builder does not consult.
                generalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_INPUT_TIMEOUT", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AutoInputTimeoutSeconds.Value.ToString(),
                    GroupId = (int)SettingGroup.General,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // The General key is added only after all thirteen rows succeed. A failure partway
                // through discards the whole dictionary rather than leaving a partial group.
                list.Add(SettingGroup.General, generalList);
            }


            //Web Console Setting
            if (ViewWebConsoleSettingPermission)
            {

                // Web console group: four rows carrying EditWebConsoleSettingPermission.
                LogManager.PrxLog.WriteDebug("ProxySetting::SettingGroup - Web Console");
                SettingItemCollection webSettitngsList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_GROUP_WEBCONSOLE", browserLocale);
                editPerm = EditWebConsoleSettingPermission;
                // Shows the stored table size as a number. DefaultTableSizeItems lists nine
                // choices, but nothing here checks that the stored value is one of them.
                webSettitngsList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_DEFAULT_TABLE_ROWS", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = WebConsoleDefaultTableSize.Value.ToString(),
                    GroupId = (int)SettingGroup.WebSettings,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Both boolean web console rows use the item's DisplayValue text.
                webSettitngsList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_DISPLAY_CUSTOM", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = WebConsoleDisplayCustomStyle.DisplayValue,
                    GroupId = (int)SettingGroup.WebSettings,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                webSettitngsList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_HIDE_NAV_TABS", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = WebConsoleHideInactiveTab.DisplayValue,
                    GroupId = (int)SettingGroup.WebSettings,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // The console message is shown as the raw stored string.
                webSettitngsList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_WEBCONSOLE_MESSAGE", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = WebConsoleGatewayMessage.Value,
                    GroupId = (int)SettingGroup.WebSettings,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Keyed WebSettings, not WebConsole, so readers of the dictionary must use this
                // key to find these rows.
                list.Add(SettingGroup.WebSettings, webSettitngsList);
            }

            // schedule
            if (ViewGeneralPermission)
            {
                // Gated by the general view flag but carrying EditSchedulePermission. A user can
                // therefore see the schedule with a different edit state from the General group.
                LogManager.PrxLog.WriteDebug("ProxySetting::SettingGroup - Periodic Tasks");

                SettingItemCollection scheduleList = new SettingItemCollection();
                groupName = localize.LocalizeString("IDS_PERIODIC_TASKS_LISTNAME", browserLocale);
                editPerm = this.EditSchedulePermission;

                // One row whose value is the schedule object's DisplaySchedule text.
                // GatewaySchedule must be set whenever ViewGeneralPermission is true.
                scheduleList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_PERIODIC_TASKS_SCHEDULE", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = this.GatewaySchedule.DisplaySchedule,
                    GroupId = (int)SettingGroup.Schedule,
                    GroupName= groupName,
                    SettingType = GatewaySettingType.StringType
                });

                list.Add(SettingGroup.Schedule, scheduleList);
            }

            // protocol
            if (ViewProtocolPermission)
            {
                // Protocols group: four rows carrying EditProtocolPermission.
                LogManager.PrxLog.WriteDebug("ProxySetting::SettingGroup - Protocols");

                SettingItemCollection protocolsList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_PAGETITLE_PROTOCOLS", browserLocale);
                editPerm = EditProtocolPermission;

                // Each protocol row shows the PrimaryAddressDisplay of the protocol item's Value.
                // UDP, TCP and SSL are read without a null check.
                protocolsList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_NETWORK_PROTOCOLS_IP", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = UDPProtocol.Value.PrimaryAddressDisplay,
                    GroupId = (int)SettingGroup.Protocols,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                protocolsList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_NETWORK_PROTOCOLS_TCP", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = TCPProtocol.Value.PrimaryAddressDisplay,
                    GroupId = (int)SettingGroup.Protocols,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                protocolsList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_NETWORK_PROTOCOLS_SSL", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = SSLProtocol.Value.PrimaryAddressDisplay,
                    GroupId = (int)SettingGroup.Protocols,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // HTTPSYSProtocol is the only protocol tested for null. When it is null, the row
                // shows the localized not-available text, looked up through the BrowserLocale
                // property, which returns the same browserLocale field used elsewhere.
                protocolsList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_NETWORK_PROTOCOLS_HTTPSYS", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HTTPSYSProtocol == null ? LocalizeManager.Localize.LocalizeString("IDS_PROTOCOL_NOTAVAILABLE", BrowserLocale) : HTTPSYSProtocol.Value.PrimaryAddressDisplay,
                    GroupId = (int)SettingGroup.Protocols,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                list.Add(SettingGroup.Protocols, protocolsList);
            }

            // audit
            if (ViewAuditPermission)
            {
                // Audit group: seven rows carrying EditAuditPermission.
                LogManager.PrxLog.WriteDebug("ProxySetting::SettingGroup - Audits");

                SettingItemCollection auditList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_TITLE_AUDIT", browserLocale);
                editPerm = EditAuditPermission;

                // The three boolean audit settings are shown through their DisplayValue text.
                auditList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_AUDIT_LOGTOEVENTLOG", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AuditLogToEventLog.DisplayValue,
                    GroupId = (int)SettingGroup.Audit,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                auditList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_AUDIT_LOGTOTEXTFILE", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AuditLogToTextFile.DisplayValue,
                    GroupId = (int)SettingGroup.Audit,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                auditList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_AUDIT_ONLYLOGFAILURES", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AuditOnlyLogFailures.DisplayValue,
                    GroupId = (int)SettingGroup.Audit,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Output file name shown as the raw stored string.
                auditList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_AUDIT_OUTPUTFILENAME", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AuditOutputFileName.Value,
                    GroupId = (int)SettingGroup.Audit,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Maximum file age shown as a bare integer. Its bounds are AuditMaxFileAgeMin/Max.
                auditList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_AUDIT_MAXFILEAGE", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AuditMaxFileAge.Value.ToString(),
                    GroupId = (int)SettingGroup.Audit,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Rollover uses its own setting item type, and only its DisplayValue is read here.
                auditList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_AUDIT_FILEROLLOVER", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AuditFileRollover.DisplayValue,
                    GroupId = (int)SettingGroup.Audit,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // AuditTransformInterval is shown under Audit even though its property is declared
                // in the General region.
                auditList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_AUDIT_TRANSFORM", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AuditTransformInterval.Value.ToString(),
                    GroupId = (int)SettingGroup.Audit,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                list.Add(SettingGroup.Audit, auditList);
            }

            ////////////////////////////////////////////////////////////
            // Recording
            ////////////////////////////////////////////////////////////
            if (RecordingSupported && ViewRecordingPermission)
            {
                // One condition produces two groups: RetentionSettings and Recording. Both need
                // RecordingSupported and ViewRecordingPermission, and both carry
                // EditRecordingPermission.
                LogManager.PrxLog.WriteDebug("ProxySetting::SettingGroup - Data Retention");

                SettingItemCollection retentionList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_DATA_RETENTION", browserLocale);
                editPerm = EditRecordingPermission;

                // Auto-delete age shown as a bare integer, bounded elsewhere by
                // MaxRecordedSessionAgeMin/Max.
                retentionList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_AUTO_DELETE_SESSIONS", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = MaxRecordedSessionAge.Value.ToString(),
                    GroupId = (int)SettingGroup.RetentionSettings,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                retentionList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_PREVENT_DELETE_SESSIONS", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = PreventDeleteRecordings.DisplayValue,
                    GroupId = (int)SettingGroup.RetentionSettings,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Retention is added before the recording rows are built, but an exception in the
                // recording part still discards the whole dictionary.
                list.Add(SettingGroup.RetentionSettings, retentionList);


                // Recording group: nine rows, all with the same recording edit flag as the
                // retention rows.
                LogManager.PrxLog.WriteDebug("ProxySetting::SettingGroup - Recording");

                SettingItemCollection recordingList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_TITLE_RECORDING", browserLocale);
                editPerm = EditRecordingPermission;

                // Directory shown as the raw stored path.
                recordingList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_RECORDING_DIRECTORY", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = RecordingFileDirectory.Value,
                    GroupId = (int)SettingGroup.Recording,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                recordingList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_MAX_RECORDED_SESSION_SIZE", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = MaxRecordedSessionSize.Value.ToString(),
                    GroupId = (int)SettingGroup.Recording,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });


                recordingList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_MAX_RECORDED_SESSION_DURATION", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = MaxRecordedSessionDuration.Value.ToString(),
                    GroupId = (int)SettingGroup.Recording,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // The minimum checkpoint bytes row comes before the checkpoint bytes row. Both,
                // like checkpoint seconds, are bare integer strings.
                recordingList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_CHECKPOINT_MIN_BYTES", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = MinCheckpointBytes.Value.ToString(),
                    GroupId = (int)SettingGroup.Recording,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                recordingList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_CHECKPOINT_BYTES", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = CheckpointBytes.Value.ToString(),
                    GroupId = (int)SettingGroup.Recording,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                recordingList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_CHECKPOINT_SECONDS", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = CheckpointSeconds.Value.ToString(),
                    GroupId = (int)SettingGroup.Recording,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // The two screen-capture booleans use DisplayValue text.
                recordingList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_OVERRIDE_HOSTSCRCAPSETTINGS", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = OverrideHostScrCapSettings.DisplayValue,
                    GroupId = (int)SettingGroup.Recording,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                recordingList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_PREFER_USERMODESCRCAP", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = PreferUserModeScrCap.DisplayValue,
                    GroupId = (int)SettingGroup.Recording,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Reads CurrentUserModeProfile.Value.DescriptionDisplay, so both the item and its
                // Value must be set whenever this group is visible.
                recordingList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_PREFER_CURRENTUSERMODEPROFILE", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = CurrentUserModeProfile.Value.DescriptionDisplay,
                    GroupId = (int)SettingGroup.Recording,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Recording key added last in this branch, after all nine rows.
                list.Add(SettingGroup.Recording, recordingList);

            }


            ////////////////////////////////////////////////////////////
            // Auto Recording
            ////////////////////////////////////////////////////////////
            if (AutoRecordingSupported && ViewAutoRecordingPermission)
            {
                // Auto-recording group: three rows. It needs AutoRecordingSupported and
                // ViewAutoRecordingPermission and carries EditAutoRecordingPermission.
                LogManager.PrxLog.WriteDebug("ProxySetting::SettingGroup - Auto Recording");

                SettingItemCollection arList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_TITLE_AUTORECORDING", browserLocale);
                editPerm = EditAutoRecordingPermission;

                arList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_ENABLE_AUTORECORDING", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AutoRecordingEnabled.DisplayValue,
                    GroupId = (int)SettingGroup.AutoRecording,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Groups and users are shown as prebuilt display lists taken from their own
                // collection types.
                arList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_GROUPS", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AutoRecordingGroups.GroupsDisplayList,
                    GroupId = (int)SettingGroup.AutoRecording,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                arList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_USERS", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = AutoRecordingUsers.UsersDisplayList,
                    GroupId = (int)SettingGroup.AutoRecording,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });
                // AutoRecording is added independently of the recording groups, so it can appear
                // even when RecordingSupported is false.
                list.Add(SettingGroup.AutoRecording, arList);
            }

            ////////////////////////////////////////////////////////////
            // host grouping
            ////////////////////////////////////////////////////////////
            if (ViewGroupingPermission)
            {
                // Host grouping group: one policy row followed by one row per rule that has not
                // been deleted.
                LogManager.PrxLog.WriteDebug("ProxySetting::SettingGroup - Host Grouping Rules");

                SettingItemCollection hostGroupingList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_TITLE_HOSTGROUPINGRULES", browserLocale);
                editPerm = EditGroupingPermission;

                // The policy row is always first and uses a resource label. The rule rows below
                // take their labels from the rules themselves.
                hostGroupingList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_GROUPING_POLICY", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HostGroupingRules.GroupPolicyDisplay,
                    GroupId = (int)SettingGroup.HostGrouping,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Rules whose DataState is Deleted are skipped. For example, with three rules of
                // which one is Deleted, the group holds three rows: the policy and two rules.
                foreach (HostGroupingRule item in HostGroupingRules.Value.Where(p => p.DataState != DataState.Deleted))
                {
                    // Each rule row uses RuleTypeDisplay as its label and RuleDisplay as its
                    // value, with the same edit flag as the policy row.
                    hostGroupingList.Add(new SettingItem
                    {
                        Description = item.RuleTypeDisplay,
                        Text = text,
                        EditPermission = editPerm,
                        SettingValue = item.RuleDisplay,
                        GroupId = (int)SettingGroup.HostGrouping,
                        GroupName = groupName,
                        SettingType = GatewaySettingType.StringType
                    });
                }

                list.Add(SettingGroup.HostGrouping, hostGroupingList);

            }


            ////////////////////////////////////////////////////////////
            // HostOnDemand
            ////////////////////////////////////////////////////////////
            if (ViewHodSettingPermission)
            {
                // Host-on-demand group: ten rows carrying EditHodSettingPermission.
                LogManager.PrxLog.WriteDebug("ProxySetting::SettingGroup - Host On Demand");

                SettingItemCollection hodList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_HOST_ON_DEMAND", browserLocale);
                editPerm = EditHodSettingPermission;
                                
                hodList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_JSON_DELIVERY_MODE", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HodJsonDeliveryMode.DisplayValue,
                    GroupId = (int)SettingGroup.Hod,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });
                
                hodList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_HOD_CONTEXT_MODE", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HodContextMode.DisplayValue,
                    GroupId = (int)SettingGroup.Hod,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Station name for host-on-demand, separate from the gateway's GatewayName.
                hodList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_HOD_STATIONNAME", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HodStationName.Value,
                    GroupId = (int)SettingGroup.Hod,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                hodList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDC_GRPBOX_CONNECT_PERM", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HodPermissionToConnect.DisplayValue,
                    GroupId = (int)SettingGroup.Hod,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Shows formatted text instead of raw seconds. For example, 300 seconds appears as
                // "5 minutes" and 0 appears as "Unlimited".
                hodList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_CONN_PERM_TIMEOUT", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HodPermissionToConnectTimeoutDisplay,
                    GroupId = (int)SettingGroup.Hod,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                hodList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_LOCK_WORKSTATION", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HodLockWorkstationOnDefault.DisplayValue,
                    GroupId = (int)SettingGroup.Hod,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Extension tag shown from the item's Value, not from a DisplayValue.
                hodList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_HOST_EXTN_TAG", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HodExtensionTag.Value,
                    GroupId = (int)SettingGroup.Hod,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                hodList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_HOST_SVCS_ENABLED", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HodHostServicesEnabled.DisplayValue,
                    GroupId = (int)SettingGroup.Hod,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Reuses the recording profile label key, but reads HodCurrentUserModeProfile,
                // whose Value must also be set.
                hodList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_PREFER_CURRENTUSERMODEPROFILE", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HodCurrentUserModeProfile.Value.DescriptionDisplay,
                    GroupId = (int)SettingGroup.Hod,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // Value built by HodAdditionalGatewaysSummary, which parses the stored JSON again
                // on every build.
                hodList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_ADDITIONAL_GATEWAYS", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = HodAdditionalGatewaysSummary,
                    GroupId = (int)SettingGroup.Hod,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                list.Add(SettingGroup.Hod, hodList);
            }

            ////////////////////////////////////////////////////////////
            // version information
            ////////////////////////////////////////////////////////////
            if (GatewayVersion != null)
            {
                // Information is gated only on GatewayVersion being non-null, not on any view
                // flag. The version row is always present in this group, and the four audit
                // connection rows are added only with ViewGeneralPermission.
                LogManager.PrxLog.WriteDebug("ProxySetting::SettingGroup - Information");

                SettingItemCollection informationList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_INFORMATION", browserLocale);
                // Every Information row gets a null EditPermission, unlike the true or false
                // values in all other groups.
                editPerm = null;

                informationList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_GATEWAY_SERVER_VERSION", browserLocale).Replace("~ProductName~", brandName),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = GatewayVersion.Value,
                    GroupId = (int)SettingGroup.Information,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                if (ViewGeneralPermission)
                {
                    // The four audit connection strings are plain properties assigned by the
                    // caller and shown as given. A null string yields a row with a null value.
                    informationList.Add(new SettingItem
                    {
                        Description = localize.LocalizeString("IDS_AUDIT_DATAPROVIDER", browserLocale),
                        Text = text,
                        EditPermission = editPerm,
                        SettingValue = AuditDataProvider,
                        GroupId = (int)SettingGroup.Information,
                        GroupName = groupName,
                        SettingType = GatewaySettingType.StringType
                    });

                    informationList.Add(new SettingItem
                    {
                        Description = localize.LocalizeString("IDS_AUDIT_DATASOURCE", browserLocale),
                        Text = text,
                        EditPermission = editPerm,
                        SettingValue = AuditDataSource,
                        GroupId = (int)SettingGroup.Information,
                        GroupName = groupName,
                        SettingType = GatewaySettingType.StringType
                    });

                    informationList.Add(new SettingItem
                    {
                        Description = localize.LocalizeString("IDS_AUDIT_DATABASE", browserLocale),
                        Text = text,
                        EditPermission = editPerm,
                        SettingValue = AuditDatabase,
                        GroupId = (int)SettingGroup.Information,
                        GroupName = groupName,
                        SettingType = GatewaySettingType.StringType
                    });

                    informationList.Add(new SettingItem
                    {
                        Description = localize.LocalizeString("IDS_AUDIT_ISOPEN", browserLocale),
                        Text = text,
                        EditPermission = editPerm,
                        SettingValue = AuditConnectionState,
                        GroupId = (int)SettingGroup.Information,
                        GroupName = groupName,
                        SettingType = GatewaySettingType.StringType
                    });

                }

                // With GatewayVersion null this key is absent. A user with no view flags then gets
                // an empty dictionary.
                list.Add(SettingGroup.Information, informationList);
            }

            // Returned dictionary becomes the cached displaySettings in the DisplaySettings
            // getter.
            return list;
        }
        
        /// <summary>
        /// Builds the network and access-point groups in the same way as PopulateDisplaySettrigs,
        /// but each row also gets a GroupPrefix letter and nothing is logged. Network has three
        /// rows, and AccessInternal and AccessExternal have two each. Each group is present only
        /// with its own view flag.
        /// </summary>
        private Dictionary<SettingGroup, SettingItemCollection> PopulateDisplayNetworkSettrigs()
        {
            Localize localize = LocalizeManager.Localize;
            string groupName;
            // Shared edit caption, as in the main builder.
            string text = localize.LocalizeString("IDS_ACTION_EDIT", browserLocale);
            // Overwritten by each group's edit flag before its rows are added. No group here uses
            // null.
            bool? editPerm = false;

            Dictionary<SettingGroup, SettingItemCollection> list = new Dictionary<SettingGroup, SettingItemCollection>();

            ////////////////////////////////////////////////////////////
            // network
            ////////////////////////////////////////////////////////////
            if (ViewNetworkPermission)
            {
                // Network group: three rows carrying EditNetworkPermission, prefixed A, B and C.
                SettingItemCollection networkList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_TITLE_NETWORK", browserLocale);
                editPerm = EditNetworkPermission;

                // Shows the raw comma-separated string. LocalNetworkAddrressList exposes the same
                // value split by ParseNetwork.
                networkList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("IDS_NETWORK_LOCAL_NET_ADDRESSES", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = LocalNetworkAddresses.Value,
                    GroupId = (int)SettingGroup.Network,
                    GroupPrefix = GROUP_PREFIX_A,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // The label is a literal English string, not a resource lookup, so it does not
                // change with browserLocale.
                networkList.Add(new SettingItem
                {
                    Description = "\"Local Network\" address range exceptions",
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = LocalNetworkAddressExceptions.Value,
                    GroupId = (int)SettingGroup.Network,
                    GroupPrefix = GROUP_PREFIX_B,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // The label is also a literal English string. The value is the raw comma-separated
                // list that TrustedDeviceListList splits.
                networkList.Add(new SettingItem
                {
                    Description = "Trusted Device list",
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = TrustedDeviceList.Value,
                    GroupId = (int)SettingGroup.Network,
                    GroupPrefix = GROUP_PREFIX_C,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                list.Add(SettingGroup.Network, networkList);
            }


            // Protocol gateway internal
            if (ViewAccessInternalPermission)
            {
                // Internal access group: specifier row A and protocol row B, carrying
                // EditAccessInternalPermission.
                SettingItemCollection gatewayInternalList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_INTERNAL_ACCESS", browserLocale);
                editPerm = EditAccessInternalPermission;

                // LBL_GATEWAY_SPECIFIER is used as a composite format string, and the localized
                // internal-network label fills its placeholder. If the resource has no
                // placeholder, the label is dropped; a placeholder index above {0} makes
                // string.Format throw FormatException.
                gatewayInternalList.Add(new SettingItem
                {
                    Description = string.Format(localize.LocalizeString("LBL_GATEWAY_SPECIFIER", browserLocale), localize.LocalizeString("LBL_INTERNAL_NETWORK", browserLocale)),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = GatewaySpecifierInternal.Value,
                    GroupId = (int)SettingGroup.AccessInternal,
                    GroupPrefix = GROUP_PREFIX_A,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                // The protocol label has no network name in it. The group name is what tells the
                // internal and external rows apart.
                gatewayInternalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_GATEWAY_PROTOCOL", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = GatewayProtocolInternal.Value,
                    GroupId = (int)SettingGroup.AccessInternal,
                    GroupPrefix = GROUP_PREFIX_B,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });
                
                list.Add(SettingGroup.AccessInternal, gatewayInternalList);
            }


            // External access mirrors the internal group with the external label, values and
            // flags.
            if (ViewAccessExternalPermission)
            {
                SettingItemCollection gatewayExternalList = new SettingItemCollection();

                groupName = localize.LocalizeString("IDS_EXTERNAL_ACCESS", browserLocale);
                editPerm = EditAccessExternalPermission;

                // Same format rules as the internal specifier row.
                gatewayExternalList.Add(new SettingItem
                {
                    Description = string.Format(localize.LocalizeString("LBL_GATEWAY_SPECIFIER", browserLocale), localize.LocalizeString("LBL_EXTERNAL_NETWORK", browserLocale)),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = GatewaySpecifierExternal.Value,
                    GroupId = (int)SettingGroup.AccessExternal,
                    GroupPrefix = GROUP_PREFIX_A,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                gatewayExternalList.Add(new SettingItem
                {
                    Description = localize.LocalizeString("LBL_GATEWAY_PROTOCOL", browserLocale),
                    Text = text,
                    EditPermission = editPerm,
                    SettingValue = GatewayProtocolExternal.Value,
                    GroupId = (int)SettingGroup.AccessExternal,
                    GroupPrefix = GROUP_PREFIX_B,
                    GroupName = groupName,
                    SettingType = GatewaySettingType.StringType
                });

                list.Add(SettingGroup.AccessExternal, gatewayExternalList);
            }

            // Returned dictionary becomes the cached displayNetworkSettings.
            return list;
        }

        #endregion
        /// <summary>
        /// This and the Min/Max pairs below are plain bounds filled by callers. No code in this
        /// class compares any setting value against them.
        /// </summary>
        public int GatewayNameMaxLength { get; set; }

        //Gateway Configuration Maximum Length
        public int ConfigFilePathMaxLength { get; set; }

        public int MaxHostStatusAgeMin { get; set; }
        public int MaxHostStatusAgeMax { get; set; }

        public int MaxHostAgeMin { get; set; }
        public int MaxHostAgeMax { get; set; }

        public int MaxHodAgeMin { get; set; }
        public int MaxHodAgeMax { get; set; }

        public int AutoInputTimeoutSecondsMin { get; set; }
        public int AutoInputTimeoutSecondsMax { get; set; }

        public int AutoLogoutAdditionalSecondsMin { get; set; }
        public int AutoLogoutAdditionalSecondsMax { get; set; }

        public int AutoLogoutReconnectSecondsMin { get; set; }
        public int AutoLogoutReconnectSecondsMax { get; set; }

        public int AuditMaxFileAgeMin { get; set; }
        public int AuditMaxFileAgeMax { get; set; }

        public int CheckpointSecondsMin { get; set; }
        public int CheckpointSecondsMax { get; set; }

        public int CheckpointBytesMin { get; set; }
        public int CheckpointBytesMax { get; set; }

        public int MinCheckpointBytesMin { get; set; }
        public int MinCheckpointBytesMax { get; set; }

        public int MaxRecordedSessionAgeMin { get; set; }
        public int MaxRecordedSessionAgeMax { get; set; }

        public int MaxRecordedSessionDurationMin { get; set; }
        public int MaxRecordedSessionDurationMax { get; set; }

        public int MaxRecordedSessionSizeMin { get; set; }
        public int MaxRecordedSessionSizeMax { get; set; }

        public int AuditTransformIntervalMin { get; set; }
        public int AuditTransformIntervalMax { get; set; }

        /// <summary>
        /// Bounds for the table size. DefaultTableSizeItems offers 5 to 250 regardless of these
        /// values.
        /// </summary>
        public int WebConsoleDefaultTableSizeMin { get; set; }
        public int WebConsoleDefaultTableSizeMax { get; set; }

        #region General

        /// <summary>
        /// Read without a check by the General group. The Information group is built only when it
        /// is non-null.
        /// </summary>
        public StringSettingItem GatewayVersion { get; set; }

        public StringSettingItem GatewayName { get; set; }

        /// <summary>
        /// Not read by either display builder.
        /// </summary>
        public BoolSettingItem ManageUsers { get; set; }

        public BoolSettingItem ReportUserAuthority { get; set; }

        public HostManagementSettingItem HostManagement { get; set; }

        /// <summary>
        /// Identifier counterpart of DefaultManagedGroupName. Only the name is displayed.
        /// </summary>
        public StringSettingItem DefaultManagedGroupId { get; set; }

        public StringSettingItem DefaultManagedGroupName { get; set; }

        public IntSettingItem MaxHostStatusAge { get; set; }

        public IntSettingItem MaxHostAge { get; set; }

        public IntSettingItem MaxHodAge { get; set; }

        public BoolSettingItem CleanEmptyADGroups { get; set; }

        public IntSettingItem AuditTransformInterval { get; set; }

        /// <summary>
        /// True whenever MaxHostStatusAge holds a non-zero value: 0 gives false and 30 gives true.
        /// Value is read directly, so the item must be set.
        /// </summary>
        public bool DisplayMaxHostStatusAgeDisabled
        {
            get
            {
                return MaxHostStatusAge.Value != 0;
            }
        }

        /// <summary>
        /// Same rule applied to MaxHostAge: non-zero gives true.
        /// </summary>
        public bool DisplayMaxHostAgeDisabled
        {
            get
            {
                return MaxHostAge.Value != 0;
            }
        }

        /// <summary>
        /// Same rule applied to MaxHodAge: non-zero gives true.
        /// </summary>
        public bool DisplayMaxHodAgeDisabled
        {
            get
            {
                return MaxHodAge.Value != 0;
            }
        }
        /// <summary>
        /// Gates three things in the main builder: the General group, the Schedule group, and the
        /// four audit connection rows inside Information.
        /// </summary>
        public bool ViewGeneralPermission { get; set; }

        public bool EditGeneralPermission { get; set; }

        /// <summary>
        /// The four session timeout items are IntSettingItems displayed as bare second counts in
        /// the General group.
        /// </summary>
        public IntSettingItem AutoInputTimeoutSeconds { get; set; }

        public IntSettingItem AutoLogoutAdditionalSeconds { get; set; }

        public IntSettingItem AutoLogoutReconnectSeconds { get; set; }

        public IntSettingItem AutoLogoutWarningSeconds { get; set; }

        /// <summary>
        /// Bounds for the logout warning, declared next to the item rather than with the other
        /// bound pairs above.
        /// </summary>
        public int AutoLogoutWarningSecondsMin { get; set; }

        public int AutoLogoutWarningSecondsMax { get; set; }
        #endregion

        #region Audit

        /// <summary>
        /// Audit items are shown in the Audit group: booleans through DisplayValue, the name and
        /// age through Value.
        /// </summary>
        public BoolSettingItem AuditLogToEventLog { get; set; }

        public BoolSettingItem AuditLogToTextFile { get; set; }

        public StringSettingItem AuditOutputFileName { get; set; }

        public AuditFileRolloverSettingItem AuditFileRollover { get; set; }

        public IntSettingItem AuditMaxFileAge { get; set; }

        public BoolSettingItem AuditOnlyLogFailures { get; set; }

        /// <summary>
        /// The four audit connection strings appear only in the Information group, and only with
        /// the general view flag.
        /// </summary>
        public string AuditDataSource { get; set; }

        public string AuditDataProvider { get; set; }

        public string AuditDatabase { get; set; }

        public string AuditConnectionState { get; set; }

        /// <summary>
        /// Controls whether the Audit group exists. EditAuditPermission is copied into each of its
        /// rows.
        /// </summary>
        public bool ViewAuditPermission { get; set; }

        public bool EditAuditPermission { get; set; }
        #endregion

        #region SMTP
        /// <summary>
        /// No group in either builder is gated by the SMTP flags.
        /// </summary>
        public bool ViewSMTPPermission { get; set; }

        public bool EditSMTPPermission { get; set; }
        #endregion

        #region Schedule

        /// <summary>
        /// Only its DisplaySchedule text is read here, for the Schedule group.
        /// </summary>
        public GatewaySchedule GatewaySchedule { get; set; }

        public bool EditSchedulePermission { get; set; }
        #endregion

        #region Protocols

        /// <summary>
        /// Each protocol item's Value must expose PrimaryAddressDisplay. UDP, TCP and SSL must be
        /// non-null when ViewProtocolPermission is true.
        /// </summary>
        public ProtocolSettingItem UDPProtocol { get; set; }

        public ProtocolSettingItem TCPProtocol { get; set; }

        public ProtocolSettingItem SSLProtocol { get; set; }
        /// <summary>
        /// May be null; the protocols group then shows the localized not-available text.
        /// </summary>
        public ProtocolSettingItem HTTPSYSProtocol { get; set; }

        public bool ViewProtocolPermission { get; set; }

        public bool EditProtocolPermission { get; set; }

        public bool HasCertificate { get; set; }

        /// <summary>
        /// Returns the attribute fragment disabled="disabled" when HasCertificate is false and an
        /// empty string when it is true, so the result can be written straight into markup.
        /// </summary>
        public string CertificateLinkClass
        {
            get
            {
                if (!HasCertificate)
                {
                    return "disabled=\"disabled\"";
                }
                else
                {
                    return String.Empty;
                }
            }
        }

        public GatewayStats CertificateData { get; set; }
        #endregion

        #region Recording
        /// <summary>
        /// Shown in the retention group, not in the recording group where the other recording
        /// values are shown.
        /// </summary>
        public IntSettingItem MaxRecordedSessionAge { get; set; }

        public BoolSettingItem PreventDeleteRecordings { get; set; }

        /// <summary>
        /// Combined with ViewRecordingPermission, this decides whether both the retention and
        /// recording groups are built.
        /// </summary>
        public bool RecordingSupported { get; set; }

        public StringSettingItem RecordingFileDirectory { get; set; }

        public IntSettingItem CheckpointSeconds { get; set; }

        public IntSettingItem CheckpointBytes { get; set; }

        public IntSettingItem MinCheckpointBytes { get; set; }

        public IntSettingItem MaxRecordedSessionDuration { get; set; }

        public IntSettingItem MaxRecordedSessionSize { get; set; }

        public BoolSettingItem PreferUserModeScrCap { get; set; }

        public BoolSettingItem OverrideHostScrCapSettings { get; set; }

        /// <summary>
        /// The display row reads Value.DescriptionDisplay, so both this item and its Value must be
        /// set.
        /// </summary>
        public ProfileSettingItem CurrentUserModeProfile { get; set; }

        /// <summary>
        /// The profile collections are not read by either display builder.
        /// </summary>
        public GatewayUserModeProfileCollection UserModeProfiles { get; set; }

        public GatewayUserModeProfileCollection HodUserModeProfiles { get; set; }

        public bool ViewRecordingPermission { get; set; }

        public bool EditRecordingPermission { get; set; }

        #endregion

        #region Auto Recording
        /// <summary>
        /// Combined with ViewAutoRecordingPermission, this gates the auto-recording group
        /// independently of RecordingSupported.
        /// </summary>
        public bool AutoRecordingSupported { get; set; }
        
        public BoolSettingItem AutoRecordingEnabled { get; set; }

        public AutoRecordingGroupsList AutoRecordingGroups { get; set; }

        public AutoRecordingUsersList AutoRecordingUsers { get; set; }

        public bool ViewAutoRecordingPermission { get; set; }

        public bool EditAutoRecordingPermission { get; set; }

        #endregion

        #region Network

        /// <summary>
        /// Raw comma-separated text. The List property below splits it.
        /// </summary>
        public StringSettingItem LocalNetworkAddresses { get; set; }

        /// <summary>
        /// Each read re-splits LocalNetworkAddresses.Value with ParseNetwork and returns a new
        /// 1-based dictionary. It throws if the item itself is null.
        /// </summary>
        public Dictionary<int, string> LocalNetworkAddrressList
        {
            get
            {
                return ParseNetwork(LocalNetworkAddresses.Value);
            }
        }

        public StringSettingItem LocalNetworkAddressExceptions { get; set; }

        /// <summary>
        /// Same splitting, applied to the exceptions string.
        /// </summary>
        public Dictionary<int, string> LocalNetworkAddrressExceptionsList
        {
            get
            {
                return ParseNetwork(LocalNetworkAddressExceptions.Value);
            }
        }

        public StringSettingItem TrustedDeviceList { get; set; }

        /// <summary>
        /// Same splitting, applied to the trusted device string.
        /// </summary>
        public Dictionary<int, string> TrustedDeviceListList
        {
            get
            {
                return ParseNetwork(TrustedDeviceList.Value);
            }
        }
        /// <summary>
        /// Gates the Network group in PopulateDisplayNetworkSettrigs. EditNetworkPermission is
        /// copied into all three rows.
        /// </summary>
        public bool ViewNetworkPermission { get; set; }

        public bool EditNetworkPermission { get; set; }

        #endregion

        #region Host Grouping Rules

        /// <summary>
        /// Supplies the policy display text and the rule list that the host grouping group filters
        /// on DataState.
        /// </summary>
        public HostGroupingRuleItem HostGroupingRules { get; set; }

        public bool ViewGroupingPermission { get; set; }

        public bool EditGroupingPermission { get; set; }
        #endregion

        #region WebConsole

        public BoolSettingItem WebConsoleHideInactiveTab { get; set; }

        public StringSettingItem WebConsoleGatewayMessage { get; set; }

        public IntSettingItem WebConsoleDefaultTableSize { get; set; }

        /// <summary>
        /// Builds the nine page-size choices on first read and returns the same instance
        /// afterwards. Text and Value hold the same string, from "5" up to "250".
        /// </summary>
        public SortListItemCollection DefaultTableSizeItems
        {
            get
            {
                if (_ddlValues == null)
                {
                    SortListItemCollection ddlValues = new SortListItemCollection();

                    ddlValues.Add(new SortListItem() { Text = "5", Value =  "5" });
                    ddlValues.Add(new SortListItem() { Text = "10", Value = "10" });
                    ddlValues.Add(new SortListItem() { Text = "15", Value = "15" });
                    ddlValues.Add(new SortListItem() { Text = "20", Value = "20" });
                    ddlValues.Add(new SortListItem() { Text = "25", Value = "25" });
                    ddlValues.Add(new SortListItem() { Text = "50", Value = "50" });
                    ddlValues.Add(new SortListItem() { Text = "100", Value = "100" });
                    ddlValues.Add(new SortListItem() { Text = "150", Value = "150" });
                    ddlValues.Add(new SortListItem() { Text = "250", Value = "250" });

                    // Assigned only after all nine entries are added, so the field never refers to
                    // a partly filled list.
                    _ddlValues = ddlValues;
                }

                return _ddlValues;
            }
        }

        public BoolSettingItem WebConsoleDisplayCustomStyle { get; set; }

        public bool ViewWebConsoleSettingPermission { get; set; }

        public bool EditWebConsoleSettingPermission { get; set; }
        #endregion

        #region Access Control

        /// <summary>
        /// Internal and external access values are shown raw through Value. Each pair has its own
        /// view and edit flag.
        /// </summary>
        public StringSettingItem GatewayProtocolInternal { get; set; }
        public StringSettingItem GatewaySpecifierInternal { get; set; }

        public bool ViewAccessInternalPermission { get; set; }
        public bool EditAccessInternalPermission { get; set; }

        public StringSettingItem GatewayProtocolExternal { get; set; }
        public StringSettingItem GatewaySpecifierExternal { get; set; }

        public bool ViewAccessExternalPermission { get; set; }
        public bool EditAccessExternalPermission { get; set; }

        #endregion

        #region On Demand Apps

        /// <summary>
        /// The on-demand app settings and flags are not read by either display builder.
        /// </summary>
        public StringSettingItem OnDemandAppsCustomURL { get; set; }

        public OnDemandAppsUrlSettingItem OnDemandAppsUrlMode { get; set; }

        public bool ViewOnDemandAppsModePermission { get; set; }

        public bool EditOnDemandAppsModePermission { get; set; }

        #endregion

        #region Host OnDemand
        public StringSettingItem HodStationName { get; set; }
        public HostPermissionSettingItem HodPermissionToConnect { get; set; }
        /// <summary>
        /// Timeout in seconds, where 0 is treated as unlimited by the display text and by the
        /// duration dropdown.
        /// </summary>
        public IntSettingItem HodPermissionToConnectTimeout { get; set; }

        /// <summary>
        /// Produces the same labels as HodPermissionToConnectDurationItems. 10 to 59 gives "N
        /// seconds", 60 gives "1 minute", above 60 gives whole minutes by integer division (300
        /// gives "5 minutes", 150 gives "2 minutes"), and 0 gives "Unlimited". Any other value,
        /// such as 1 to 9 or a negative number, keeps the "10 seconds" default.
        /// </summary>
        private string HodPermissionToConnectTimeoutDisplay
        {

            get
            {
                // Starting text, returned unchanged when none of the branches below match.
                string permissionToConnectTimeoutDisplay = "10 seconds";
                int permissionTotConnectTimeout = HodPermissionToConnectTimeout.Value;

                // Checking 60 before the "greater than 60" branch is what yields the singular "1
                // minute". Zero fails the first three tests and reaches the Unlimited branch.
                if (permissionTotConnectTimeout >= 10 && permissionTotConnectTimeout < 60)
                {
                    permissionToConnectTimeoutDisplay = permissionTotConnectTimeout.ToString() + " seconds";
                }
                else if (permissionTotConnectTimeout == 60)
                {
                    permissionToConnectTimeoutDisplay = "1 minute";
                }
                else if (permissionTotConnectTimeout > 60)
                {
                    // Integer division drops the leftover seconds, so 900 gives "15 minutes" and
                    // 130 gives "2 minutes".
                    permissionToConnectTimeoutDisplay = (permissionTotConnectTimeout / 60).ToString() + " minutes";
                }
                else if (permissionTotConnectTimeout == 0)
                {
                    permissionToConnectTimeoutDisplay = "Unlimited";
                }
                
                return permissionToConnectTimeoutDisplay;
            }
        }

        /// <summary>
        /// Seven choices with Value in seconds and "0" meaning Unlimited. For each Value,
        /// HodPermissionToConnectTimeoutDisplay yields exactly that entry's Text, so the display
        /// row and the list agree.
        /// </summary>
        public SortListItemCollection HodPermissionToConnectDurationItems
        {
            get
            {
                if (_ddlDurationValues == null)
                {
                    SortListItemCollection ddlValues = new SortListItemCollection();

                    ddlValues.Add(new SortListItem() { Text = "10 seconds", Value = "10" });
                    ddlValues.Add(new SortListItem() { Text = "30 seconds", Value = "30" });
                    ddlValues.Add(new SortListItem() { Text = "1 minute", Value = "60" });
                    ddlValues.Add(new SortListItem() { Text = "2 minutes", Value = "120" });
                    ddlValues.Add(new SortListItem() { Text = "5 minutes", Value = "300" });
                    ddlValues.Add(new SortListItem() { Text = "15 minutes", Value = "900" });
                    ddlValues.Add(new SortListItem() { Text = "Unlimited", Value = "0" });

                    // Cached only after all seven entries are added. Later reads return this same
                    // list.
                    _ddlDurationValues = ddlValues;
                }
                return _ddlDurationValues;
            }
        }

        public BoolSettingItem HodLockWorkstationOnDefault { get; set; }
        public HODFileDeliveryModeSettingItem HodJsonDeliveryMode { get; set; }
        public HodExtensionTagSettingItem HodExtensionTag { get; set; }
        public HostServicesEnabledSettingItem HodHostServicesEnabled { get; set; }
        public bool ViewHodSettingPermission { get; set; }

        public bool EditHodSettingPermission { get; set; }
        public ProfileSettingItem HodCurrentUserModeProfile { get; set; }
        public ProfileSettingItem HodCustomProfile { get; set; }
        /// <summary>
        /// JSON text that HodAdditionalGatewaysSummary hands to ProxyJsonUtils for parsing.
        /// </summary>
        public StringSettingItem HodAdditionalGateways { get; set; }
        public HodContextModeSettingItem HodContextMode { get; set; }
        /// <summary>
        /// Parses HodAdditionalGateways.Value into a JArray and joins one "station on protocol"
        /// phrase per entry with ", ". Entries A/tcp and B/udp give "A on tcp, B on udp", and an
        /// empty array gives an empty string. For an object entry missing a key, ?. yields null,
        /// which concatenates as empty, so an entry without a protocol gives "A on ".
        /// </summary>
        public string HodAdditionalGatewaysSummary
        {
            get
            {

                string gateways = HodAdditionalGateways.Value;
                // Starts empty and is filled by reference by ParseAdditionalGateways. If that call
                // adds nothing, the loop below does not run.
                JArray gatewayList = new JArray();
                int gatewayCount = 0;
                ProxyJsonUtils jsonUtils = new ProxyJsonUtils();
                // Both the list and the count are passed by ref. Only the list is used afterwards.
                jsonUtils.ParseAdditionalGateways(gateways, ref gatewayList, ref gatewayCount );
                
                string gatewaysSummary = "";
                foreach (JToken jtToken in gatewayList)
                {
                    // The separator is added only before the second and later entries, so the
                    // result never starts or ends with a comma.
                    if (gatewaysSummary.Length > 0)
                        gatewaysSummary += ", ";
                    // Reads the stationspecifier and protocol properties of each entry by those
                    // exact lower-case names.
                    gatewaysSummary += jtToken["stationspecifier"]?.ToString() + " on " + jtToken["protocol"]?.ToString();
                }
                return gatewaysSummary;
            }
        }
        #endregion

        #region SMTP
        /// <summary>
        /// The SMTP values are not read by either display builder.
        /// </summary>
        public StringSettingItem SMTPFrom { get; set; }
        public StringSettingItem SMTPHost { get; set; }
        public StringSettingItem SMTPUsername { get; set; }
        /// <summary>
        /// The password uses its own setting item type and is never placed into a display row here.
        /// </summary>
        public SecureStringSettingItem SMTPUserPassword { get; set; }
        #endregion


        ////////////////////////////////////////////////////////////////////////////
        // parse the network setting. 
        // - separate by comma
        ////////////////////////////////////////////////////////////////////////////
        public static Dictionary<int, string> ParseNetwork(string addressList)
        {
            // A new dictionary is built on every call. Null or empty input returns an empty
            // dictionary without splitting.
            Dictionary<int, string> addresses = new Dictionary<int, string>();

            if (!string.IsNullOrEmpty(addressList))
            {
                // Keys are 1-based positions in the list, so "a,b,c" gives {1:a, 2:b, 3:c}.
                int index = 1; // the Item key starts with 1
                // Split keeps empty pieces and surrounding spaces. "a,,b" gives three entries with
                // an empty second value, and "a, b" stores " b" with its leading space.
                foreach (string address in addressList.Split(','))
                {
                    // The index only increases, so Add never meets a duplicate key.
                    addresses.Add(index++, address);
                }
            }

            // Callers receive positions as keys and the untrimmed pieces as values.
            return addresses;
        }


    }
}
