/*
 * Holds one host's settings as bound properties and turns them into a grouped, localized list of
 * display rows for a settings page. The four-argument constructor stores the browser locale, the
 * host permission object and the date/time formats, and later calls read them. Reading
 * DisplaySettings runs PopulateDisplaySettrigs once and caches the result until ClearDisplay drops
 * it. Each group is built only when its permission flags, license check and mode flags pass. Every
 * row records its group id, a letter prefix, a label, a value and an edit flag. Two static maps
 * convert image quality between a 6–24 scale and a 25–100 scale, and ProtocolItems builds a cached
 * list of protocol choices from the same permissions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Proxy.Common.Resources;
using Proxy.Common.Utils;
using Proxy.Entity.Common;
using Proxy.Common.Enums;
using Proxy.Entity.Gateway;
using Proxy.Entity.Security;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// A bound settings object for one host, derived from ProxyWebBase. The display members below
    /// depend on two things: the locale and permissions passed to the four-argument constructor,
    /// and the bound properties filled in before DisplaySettings is first read.
    /// </summary>
    public class HostSetting : ProxyWebBase
    {
        /// <summary>
        /// Cache of the grouped display rows. Null means not built yet. The DisplaySettings getter
        /// fills it and ClearDisplay empties it. The method that builds it declares a local of the
        /// same name and returns that, so this field is set only from the getter.
        /// </summary>
        private Dictionary<HostSettingGroup, SettingItemCollection> displaySettings = null;

        #region Constructor
        /// <summary>
        /// This is required by JSON.NET
        /// </summary>
        public HostSetting() { }

        /// <summary>
        /// Stores everything the display code needs besides the bound properties. The locale goes
        /// into every localization lookup, and the permissions decide which groups and rows exist
        /// and whether they can be edited. DateTimeFormat is used for diagnostics timestamps.
        /// </summary>
        public HostSetting(string locale, ProxyHostPermission hostPermissions, string dateTimeFormat, string timeFormat)
        {
            // browserLocale is passed to every LocalizeString call in this class, including those
            // in the display-text properties such as ActionOnDisconnectDisplay. The language of
            // all rows therefore follows the value stored here.
            browserLocale = locale;
            // Set only here: HostPermission has no setter. An instance made with the parameterless
            // constructor never receives permissions through the code shown, and both
            // DisplaySettings and ProtocolItems read this field.
            m_ProxyHostPermission = hostPermissions;
            DateTimeFormat = dateTimeFormat;
            TimeFormat = timeFormat;
        }
        #endregion

        /// <summary>
        /// Drops the cached rows, so the next read of DisplaySettings rebuilds them from the
        /// current property values. Call it after changing bound properties, or the page keeps
        /// showing the old values.
        /// </summary>
        public void ClearDisplay()
        {
            displaySettings = null;
        }

        /// <summary>
        /// Format string handed to ProxyUtils.ToDateTimeString for the Diagnostics rows. It can
        /// only be set through the constructor.
        /// </summary>
        public string DateTimeFormat { get; private set; }

        /// <summary>
        /// Stored from the constructor; the private setter means no caller outside this class can
        /// change it.
        /// </summary>
        public string TimeFormat { get; private set; }

        /// <summary>
        /// The grouped rows, keyed by HostSettingGroup. Only groups whose conditions passed are
        /// present, so callers must not assume any key exists.
        /// </summary>
        public Dictionary<HostSettingGroup, SettingItemCollection> DisplaySettings
        {
            get
            {
                // PopulateDisplaySettrigs always returns a new dictionary and never null. After
                // the first read, this check skips rebuilding until ClearDisplay resets the field.
                if (displaySettings == null)
                {
                    displaySettings = PopulateDisplaySettrigs();
                }
                return displaySettings;
            }
        }


        /// <summary>
        /// Locale passed to every localization call. Only the four-argument constructor assigns it;
        /// otherwise it stays null.
        /// </summary>
        String browserLocale = null;

        /// <summary>
        /// Shared, lazily built map from the 6–24 quality scale to the 25–100 scale. It is static,
        /// so every instance sees the same dictionary.
        /// </summary>
        private static Dictionary<int, int> imageQualityTransform = null;
        /// <summary>
        /// Keys are 6 through 24 in steps of 3. Each value equals key×100/24 rounded up at .5: for
        /// example 9 gives 37.5, stored as 38, and 21 gives 87.5, stored as 88. Looking up any
        /// other key with the indexer throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<int, int> ImageQualityTransform
        {
            get
            {
                if (imageQualityTransform == null)
                {
                    // The map is filled in a local and only then assigned to the static field, so
                    // a reader never gets a half-filled dictionary from the field.
                    var transform = new Dictionary<int, int>();
                    transform.Add(6, 25);
                    transform.Add(9, 38);
                    transform.Add(12, 50);
                    transform.Add(15, 63);
                    transform.Add(18, 75);
                    transform.Add(21, 88);
                    transform.Add(24, 100);
                    imageQualityTransform = transform;
                }
                return imageQualityTransform;
            }
        }

        /// <summary>
        /// Shared, lazily built inverse of ImageQualityTransform, mapping the 25–100 scale back to
        /// 6–24.
        /// </summary>
        private static Dictionary<int, int> imageQualityDisplay = null;
        /// <summary>
        /// Each entry reverses one entry of ImageQualityTransform, so a round trip returns the
        /// start value: 63 maps to 15, and 15 maps back to 63. A value such as 40 is not a key and
        /// fails an indexer lookup.
        /// </summary>
        public static Dictionary<int, int> ImageQualityDisplay
        {
            get
            {
                if (imageQualityDisplay == null)
                {
                    // Built in a local before publishing, the same way as the forward map.
                    var display = new Dictionary<int, int>();
                    display.Add(25, 6);
                    display.Add(38, 9);
                    display.Add(50, 12);
                    display.Add(63, 15);
                    display.Add(75, 18);
                    display.Add(88, 21);
                    display.Add(100, 24);
                    imageQualityDisplay = display;
                }
                return imageQualityDisplay;
            }
        }

        /// <summary>
        /// Permission and capability flags for the host. Read* and Write* flags decide visibility
        /// and edit state. Support* flags switch individual rows or whole groups on or off.
        /// </summary>
        ProxyHostPermission m_ProxyHostPermission;
        /// <summary>
        /// Read-only view of the same permission object. PopulateDisplaySettrigs uses it in a few
        /// places in place of the field, with the same result.
        /// </summary>
        public ProxyHostPermission HostPermission
        {
            get { return m_ProxyHostPermission; }
        }

        /// <summary>
        /// Poplates all the configuration items per Group. Based on the user, locale variables are set as the Values
        /// </summary>
        private Dictionary<HostSettingGroup, SettingItemCollection> PopulateDisplaySettrigs()
        {
            // Localize the view settings
            Localize locManager = LocalizeManager.Localize;
            // Scratch values reused by every group block. Each block assigns its own prefix letter
            // and name before adding rows, so a new block must set both first, or it inherits the
            // previous group's values.
            string _GroupIdStr;
            string _GroupName;
            // Localized once and reused as the link text on most rows. The Connected-to and PIN
            // rows use an empty Text instead.
            string _EditText = locManager.LocalizeString("IDS_ACTION_EDIT", browserLocale);

            // Nullable on purpose. Most groups set true or false from permissions. Diagnostics and
            // Information set null, and so does Tags outside advanced mode, which gives rows three
            // possible edit states.
            bool? _isEditEnabled = false;
            // Transience values 2, 5 and 6 count as transient. For example, Transience 5 gives
            // true and 0 gives false. A transient host turns off editing for Security, Terminal
            // Service and License rows and switches the version label in Information.
            bool _isTransient = (Transience == 2 || Transience == 5 || Transience == 6);

            // Local dictionary that collects the groups. It shadows the cache field and is
            // returned to the getter, which stores it.
            Dictionary<HostSettingGroup, SettingItemCollection> displaySettings = new Dictionary<HostSettingGroup, SettingItemCollection>();

            // The Status group needs permission either to read host status or to terminate a
            // connection.
            if (m_ProxyHostPermission.HostadminReadHostStatus || m_ProxyHostPermission.HostadminTerminateConnection)
            {
                // This license test repeats before almost every group: it passes when HostLicenses
                // is set and its license is valid, or when the host has no license requirement at
                // all.
                if ((HostLicenses != null && HostLicenses.Value.IsLicenseValid) || m_ProxyHostPermission.SupportNoLicense)
                {
                    // Status is left out in Terminal Service template mode, as are the License and
                    // Information groups further down.
                    if (IsTSTemplateMode == false)
                    {
                        SettingItemCollection _configItems = new SettingItemCollection();
                        // Each group gets a fixed prefix letter, from A for Status through N for
                        // License, and M for Information.
                        _GroupIdStr = "A";
                        _GroupName = "Status";

                        if (m_ProxyHostPermission.HostadminReadHostStatus && ConnectedName.Value.Equals("-1"))
                        {
                            // In this case editing is false, and it stays false for the PIN and
                            // workstation rows that follow.
                            _isEditEnabled = false;
                            _configItems.Add(new SettingItem
                            {
                                Description = "Connected to",
                                Text = "",
                                EditPermission = _isEditEnabled,
                                SettingValue = "<none>",
                                GroupId = (int)HostSettingGroup.Status,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }
                        else
                        {
                            // Editing follows the terminate permission. This value is reused by
                            // the PIN and workstation rows below, so those rows are editable
                            // exactly when this one is.
                            _isEditEnabled = m_ProxyHostPermission.HostadminTerminateConnection;
                            // With read permission the row shows the real connected name. Without
                            // it, the caller can only terminate, so the value becomes the
                            // localized permission-denied text. This also applies when the name is
                            // "-1" but read permission is missing.
                            if (m_ProxyHostPermission.HostadminReadHostStatus)
                            {
                                _configItems.Add(new SettingItem
                                {
                                    Description = "Connected to",
                                    Text = "",
                                    EditPermission = _isEditEnabled,
                                    SettingValue = ConnectedName.Value,
                                    GroupId = (int)HostSettingGroup.Status,
                                    GroupName = _GroupName,
                                    GroupPrefix = _GroupIdStr,
                                    SettingType = 2
                                });
                            }
                            else
                            {
                                _configItems.Add(new SettingItem
                                {
                                    Description = "Connected to",
                                    Text = "",
                                    EditPermission = _isEditEnabled,
                                    SettingValue = locManager.LocalizeString("IDS_PERM_DENIED", browserLocale),
                                    GroupId = (int)HostSettingGroup.Status,
                                    GroupName = _GroupName,
                                    GroupPrefix = _GroupIdStr,
                                    SettingType = 2
                                });
                            }
                        }

                        // The PIN row needs HostPIN to be set and non-empty. A null HostPIN is
                        // allowed here.
                        if (HostPIN != null && !String.IsNullOrEmpty(HostPIN.Value))
                        {
                            _configItems.Add(new SettingItem
                            {
                                Description = "Host Personal Identification Number",
                                Text = "",
                                EditPermission = _isEditEnabled,
                                SettingValue = HostPIN.Value,
                                GroupId = (int)HostSettingGroup.Status,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }

                        // WorkstationID is dereferenced without a null check, so it must be set
                        // whenever the Status group is built. Its row is the only Status row that
                        // carries the edit link text.
                        if (!String.IsNullOrEmpty(WorkstationID.Value))
                        {
                            _configItems.Add(new SettingItem
                            {
                                Description = "Host workstation ID",
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = WorkstationID.Value,
                                GroupId = (int)HostSettingGroup.Status,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }

                        // Status is added with at least the Connected-to row, because exactly one
                        // branch above always adds one.
                        displaySettings.Add(HostSettingGroup.Status, _configItems);
                    }
                }
            }

            #region general settings
            // General needs read permission on host settings. Every General row shares the edit
            // state taken from the write permission below.
            if (m_ProxyHostPermission.HostsettingsRead)
            {
                if ((HostLicenses != null && HostLicenses.Value.IsLicenseValid) || m_ProxyHostPermission.SupportNoLicense)
                {
                    SettingItemCollection _configItems = new SettingItemCollection();
                    _GroupIdStr = "B";
                    _GroupName = locManager.LocalizeString("IDS_GENERAL", browserLocale);
                    _isEditEnabled = m_ProxyHostPermission.HostsettingsWrite;

                    // The station name row is always present in General, so StationName must be
                    // non-null.
                    _configItems.Add(new SettingItem
                    {
                        Description = locManager.LocalizeString("IDS_STATION_NAME", browserLocale),
                        Text = _EditText,
                        EditPermission = _isEditEnabled,
                        SettingValue = StationName.Value,
                        GroupId = (int)HostSettingGroup.General,
                        GroupName = _GroupName,
                        GroupPrefix = _GroupIdStr,
                        SettingType = 2
                    });

                    // The evaluated name row is shown only when it has text, so an empty evaluated
                    // name produces no row rather than a blank one.
                    if (!String.IsNullOrEmpty(StationNameEvaluated.Value))
                    {
                        _configItems.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDS_STATION_NAME_EVALUATED", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = StationNameEvaluated.Value,
                            GroupId = (int)HostSettingGroup.General,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }

                    // The idle and connected appearance rows are added together unless the host
                    // reports no appearance support.
                    if (m_ProxyHostPermission.SupportNoAppearance == false)
                    {
                        _configItems.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_NOCONN_DISPLAY", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = IdleAppearance.DisplayValue,
                            GroupId = (int)HostSettingGroup.General,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_CONN_DISPLAY", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = ConnectedAppearance.DisplayValue,
                            GroupId = (int)HostSettingGroup.General,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }

                    // Both beep rows depend on beep support. The interval row is described next.
                    if (m_ProxyHostPermission.SupportNoBeep == false)
                    {
                        _configItems.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_CONNECTBEEP", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = BeepOnConnect.DisplayValue,
                            GroupId = (int)HostSettingGroup.General,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        // If BeepEvery is true, the value is the interval followed by the fixed
                        // English word "seconds": BeepInterval 30 gives "30 seconds". Otherwise it
                        // is the localized "No", and BeepInterval is not read.
                        _configItems.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_BEEP", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = (BeepEvery.Value) ? BeepInterval.Value + " seconds" : LocalizeManager.Localize.LocalizeString("IDS_NO", browserLocale),
                            GroupId = (int)HostSettingGroup.General,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }

                    // The connect/disconnect notification row needs host notification support. The
                    // file-transfer notification row inside it also needs
                    // FileTransferCapabilityEnabled.
                    if (m_ProxyHostPermission.SupportHostNotifications)
                    {
                        _configItems.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_CONNECTNOTIFY", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = HostNotifications.ConnectDisconnectDisplay,
                            GroupId = (int)HostSettingGroup.General,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        if (FileTransferCapabilityEnabled)
                        {
                            _configItems.Add(new SettingItem
                            {
                                Description = locManager.LocalizeString("IDC_NOTIFYFILETRANSFER", browserLocale),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = HostNotifications.FileTransferOperationsDisplay,
                                GroupId = (int)HostSettingGroup.General,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }
                    }

                    // The active-users row reads from HostNotifications too, but it is gated by
                    // its own support flag, not by SupportHostNotifications.
                    if (m_ProxyHostPermission.SupportHostActiveUsers)
                    {
                        _configItems.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_SHOWACTIVEUSERS", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = HostNotifications.ShowActiveUsersAtConnectDisplay,
                            GroupId = (int)HostSettingGroup.General,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }

                    // The bug panel row is shown only when the host supports it.
                    if (this.m_ProxyHostPermission.SupportShowBugPanel)
                    {
                        _configItems.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_SHOWBUGPANEL", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = ShowBugPanel.DisplayValue,
                            GroupId = (int)HostSettingGroup.General,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }

                    // The two watermark rows, for monitors and for connections, appear together or
                    // not at all.
                    if (m_ProxyHostPermission.SupportWatermarks)
                    {
                        _configItems.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_WATERMARKMONITORS", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = WatermarkMonitors.DisplayValue,
                            GroupId = (int)HostSettingGroup.General,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_WATERMARKCONNECTIONS", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = WatermarkConnections.DisplayValue,
                            GroupId = (int)HostSettingGroup.General,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }



                    // General is always added once its two checks pass; it has at least the
                    // station name row.
                    displaySettings.Add(HostSettingGroup.General, _configItems);
                }
            }
            #endregion

            #region security
            // The license check comes first here. After it, Windows security support is required,
            // and then any one of four permission-read flags.
            if ((HostLicenses != null && HostLicenses.Value.IsLicenseValid) || m_ProxyHostPermission.SupportNoLicense)
            {
                if (m_ProxyHostPermission.SupportUseWindowsSecurity == true)
                {
                    if (m_ProxyHostPermission.HostsettingsRead || m_ProxyHostPermission.HostserviceReadPermissions ||
                        m_ProxyHostPermission.HostsettingsReadPermissions || m_ProxyHostPermission.HostadminReadPermissions)
                    {
                        SettingItemCollection _configItems = new SettingItemCollection();
                        _GroupIdStr = "C";
                        _GroupName = "Security";
                        // Edit state: either v9 remote security together with permission to read
                        // any permissions, or an editable Windows-security choice where simple
                        // passwords are supported. In both cases the host must not be transient.
                        // Example: v9 and ReadAny both true on Transience 0 gives true; the same
                        // flags on Transience 2 give false.
                        _isEditEnabled = ((m_ProxyHostPermission.SupportRemoteSecurity_v9 && m_ProxyHostPermission.HostReadAnyPermissions) ||
                                        (m_ProxyHostPermission.UseWindowsSecurityEditable && !m_ProxyHostPermission.SupportNoSimplePassword)) && !_isTransient;

                        // Full rows need HostsettingsRead. Passing only through one of the other
                        // three read flags leads to the else branch and a single blank row.
                        if (m_ProxyHostPermission.HostsettingsRead)
                        {
                            // The authentication row shows the localized Windows or simple
                            // authentication label, chosen by UseWindowsSecurity.Value.
                            _configItems.Add(new SettingItem
                            {
                                Description = "Authentication configuration",
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = (UseWindowsSecurity.Value) ? locManager.LocalizeString("IDC_RADIO_WINDOWS_AUTH", browserLocale) : locManager.LocalizeString("IDC_RADIO_SIMPLE_AUTH", browserLocale),
                                GroupId = (int)HostSettingGroup.Security,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });

                            // The two admin-password conditions are tested separately, so each
                            // true flag adds its own row under the same label.
                            if (RequireAdminPasword.RequireDifferent)
                            {
                                _configItems.Add(new SettingItem
                                {
                                    Description = "Administrator password",
                                    Text = _EditText,
                                    EditPermission = _isEditEnabled,
                                    SettingValue = locManager.LocalizeString("IDC_ADMIN_PASSWORD_DIFFERENT", browserLocale),
                                    GroupId = (int)HostSettingGroup.Security,
                                    GroupName = _GroupName,
                                    GroupPrefix = _GroupIdStr,
                                    SettingType = 2
                                });
                            }

                            if (RequireAdminPasword.RequireSameAsConnect)
                            {
                                _configItems.Add(new SettingItem
                                {
                                    Description = "Administrator password",
                                    Text = _EditText,
                                    EditPermission = _isEditEnabled,
                                    SettingValue = locManager.LocalizeString("IDC_ADMIN_PASSWORD_SAME", browserLocale),
                                    GroupId = (int)HostSettingGroup.Security,
                                    GroupName = _GroupName,
                                    GroupPrefix = _GroupIdStr,
                                    SettingType = 2
                                });
                            }

                            _configItems.Add(new SettingItem
                            {
                                Description = locManager.LocalizeString("IDC_ALLOW_REMOTE_ADMIN", browserLocale),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = AllowRemoteAdmin.DisplayValue,
                                GroupId = (int)HostSettingGroup.Security,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }
                        else
                        {
                            // permission denied.
                            _configItems.Add(new SettingItem
                            {
                                Description = String.Empty,
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = String.Empty,
                                GroupId = (int)HostSettingGroup.Security,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });

                        }

                        // Security is added in both the full-rows case and the blank-row case.
                        displaySettings.Add(HostSettingGroup.Security, _configItems);
                    }
                }
            }
            #endregion

            #region options

            // Options, Access, Effects and Network are all nested under host-settings read
            // permission and the license check.
            if (m_ProxyHostPermission.HostsettingsRead)
            {
                if ((HostLicenses != null && HostLicenses.Value.IsLicenseValid) || m_ProxyHostPermission.SupportNoLicense)
                {
                    // Options appears only if at least one of these five features is supported.
                    // The screen-blanking flags are not part of this test, so they add their row
                    // only when one of these is also set.
                    if (m_ProxyHostPermission.SuppressEnabledSupported || m_ProxyHostPermission.SuppressAlwaysSupported ||
                        m_ProxyHostPermission.SupportRebootOnDisconnect || m_ProxyHostPermission.SupportLogoutOnDisconnect ||
                        m_ProxyHostPermission.SupportLockWorkstationOnDisconnect)
                    {
                        SettingItemCollection _configItems = new SettingItemCollection();
                        _GroupIdStr = "D";
                        _GroupName = "Options";
                        // All Options rows share the general write permission.
                        _isEditEnabled = m_ProxyHostPermission.HostsettingsWrite;

                        if (m_ProxyHostPermission.SupportRebootOnDisconnect ||
                            m_ProxyHostPermission.SupportLogoutOnDisconnect ||
                            m_ProxyHostPermission.SupportLockWorkstationOnDisconnect)
                        {
                            // The disconnect action shows a single value chosen by
                            // ActionOnDisconnectDisplay, which checks lock, reboot and logout in
                            // that order.
                            _configItems.Add(new SettingItem
                            {
                                Description = locManager.LocalizeString("IDC_ONDISC_GROUP_BOX", browserLocale),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = this.ActionOnDisconnectDisplay,
                                GroupId = (int)HostSettingGroup.Options,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }

                        if (m_ProxyHostPermission.SuppressEnabledSupported || m_ProxyHostPermission.SuppressAlwaysSupported)
                        {
                            // Key suppression shows when either the enabled or the always
                            // suppression mode is supported.
                            _configItems.Add(new SettingItem
                            {
                                Description = locManager.LocalizeString("IDC_SUPPRESS_GROUP_BOX", browserLocale),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = this.KeySuppression.SuppressKeysDisplay,
                                GroupId = (int)HostSettingGroup.Options,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }

                        if (m_ProxyHostPermission.SupportPermitScreenBlankingOnConnect || m_ProxyHostPermission.SupportPermitScreenBlankingOnStartup)
                        {
                            _configItems.Add(new SettingItem
                            {
                                Description = "Screen Blanking",
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = this.BlankScreen.BlankScreenDisplay,
                                GroupId = (int)HostSettingGroup.Options,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }

                        // Options is added even if only one of its conditional rows was produced.
                        displaySettings.Add(HostSettingGroup.Options, _configItems);
                    }

                    // Access has no entry condition of its own beyond the outer checks. It is
                    // added even when every row below is skipped, which leaves an empty
                    // collection.
                    SettingItemCollection _configItems_Access = new SettingItemCollection();
                    _GroupIdStr = "E";
                    _GroupName = "Access";
                    // Access rows use their own write permission, separate from the general
                    // settings write flag.
                    _isEditEnabled = m_ProxyHostPermission.HostsettingsWriteAccess;

                    if (!m_ProxyHostPermission.SupportNoAccess)
                    {
                        _configItems_Access.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_GRPBOX_ACCESS_RESTIONS", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.HostAccess.HostAccessDisplay,
                            GroupId = (int)HostSettingGroup.Access,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }

                    // The connect-permission row is added unless the host reports no
                    // permission-to-connect support.
                    if (!m_ProxyHostPermission.SupportNoPermissionToConnect)
                    {
                        _configItems_Access.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_GRPBOX_CONNECT_PERM", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.HostConnectionPermission.HostPermissionDisplay,
                            GroupId = (int)HostSettingGroup.Access,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }

                    // HostConnectionPermission is dereferenced here whether or not the
                    // connect-permission row was added, so it must always be set. A grant mode
                    // adds a timeout row formatted by TranslateAccessTime.
                    if (this.HostConnectionPermission.PermitGrant)
                    {
                        _configItems_Access.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_GRANT_TIMEOUT_PROMPT", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = TranslateAccessTime(this.GrantTime.Value),
                            GroupId = (int)HostSettingGroup.Access,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        // When lock-on-disconnect is supported, a grant-mode host also shows
                        // whether the workstation locks when the prompt times out.
                        if (this.m_ProxyHostPermission.SupportLockWorkstationOnDisconnect)
                        {
                            _configItems_Access.Add(new SettingItem
                            {
                                Description = locManager.LocalizeString("IDC_LOCKONDEFAULT", browserLocale),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = this.LockWorkstationOnDefaultDisplay,
                                GroupId = (int)HostSettingGroup.Access,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }
                    }

                    // A request mode adds the request timeout row, formatted by
                    // TranslateAccessTime in the same way as the grant timeout.
                    if (this.HostConnectionPermission.PermitRequest)
                    {
                        _configItems_Access.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_REQUEST_TIMEOUT_PROMPT2", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = TranslateAccessTime(this.RequestTime.Value),
                            GroupId = (int)HostSettingGroup.Access,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });


                        if (this.m_ProxyHostPermission.SupportLockWorkstationOnDisconnect)
                        {
                            _configItems_Access.Add(new SettingItem
                            {
                                Description = locManager.LocalizeString("IDC_LOCKONDEFAULT", browserLocale),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = this.LockWorkstationOnDefaultDisplay,
                                GroupId = (int)HostSettingGroup.Access,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }
                    }


                   

                    // Reads the flag through the HostPermission property, which returns the same
                    // object as the field.
                    if (HostPermission.SupportSensitiveToLockScreen)
                    {
                        _configItems_Access.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_SENSITIVETOLOCKSCREEN", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.SensitiveToLockScreenDisplay,
                            GroupId = (int)HostSettingGroup.Access,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }

                    // When enabled-service support is present, six service rows are always added
                    // together: input control, file transfer, clipboard, remote management, remote
                    // printing and chat.
                    if (m_ProxyHostPermission.SupportHostServicesEnabled)
                    {
                        _configItems_Access.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_SERVICE_INPUTCONTROL", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.HostServicesEnabled.ServicesEnabledInputControlDisplay,
                            GroupId = (int)HostSettingGroup.Access,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems_Access.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_SERVICE_FILETRANSFER", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.HostServicesEnabled.ServicesEnabledFileTransferDisplay,
                            GroupId = (int)HostSettingGroup.Access,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems_Access.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_SERVICE_CLIPBOARD", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.HostServicesEnabled.ServicesEnabledClipboardTransferDisplay,
                            GroupId = (int)HostSettingGroup.Access,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems_Access.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_SERVICE_REMOTEMGMT", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.HostServicesEnabled.ServicesEnabledRemoteManagementDisplay,
                            GroupId = (int)HostSettingGroup.Access,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems_Access.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_SERVICE_REMOTEPRINTING", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.HostServicesEnabled.ServicesEnabledRemotePrintingDisplay,
                            GroupId = (int)HostSettingGroup.Access,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems_Access.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_SERVICE_CHAT", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.HostServicesEnabled.ServicesEnabledChatDisplay,
                            GroupId = (int)HostSettingGroup.Access,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }

                    // Access is added here unconditionally, after all its optional rows.
                    displaySettings.Add(HostSettingGroup.Access, _configItems_Access);

                    // The Effects group needs visual-effects management support. Its mode row and
                    // five effect rows are always included, and the Aero Glass row is optional.
                    if (m_ProxyHostPermission.SupportManageVisualEffects)
                    {
                        SettingItemCollection _configItems_VisualEffects = new SettingItemCollection();
                        _GroupIdStr = "F";
                        _GroupName = "Effects";
                        _isEditEnabled = m_ProxyHostPermission.HostsettingsWrite;

                        _configItems_VisualEffects.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_MANAGE_GROUPBOX", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.ManageVisualEffects.ManageVisualEffectsModeDisplay,
                            GroupId = (int)HostSettingGroup.VisualEffects,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        // The Aero Glass row is the only visual-effects row with its own support
                        // flag.
                        if (this.m_ProxyHostPermission.SupportDisableAeroGlass)
                        {
                            _configItems_VisualEffects.Add(new SettingItem
                            {
                                Description = locManager.LocalizeString("IDC_EFFECTS_AEROGLASS", browserLocale),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = this.VisualEffects.VeAeroGlassDisplay,
                                GroupId = (int)HostSettingGroup.VisualEffects,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }

                        _configItems_VisualEffects.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_EFFECTS_WALLPAPER", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.VisualEffects.VeWallPaperDisplay,
                            GroupId = (int)HostSettingGroup.VisualEffects,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems_VisualEffects.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_EFFECTS_MOUSEEFFECTS", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.VisualEffects.VeMouseEffectsDisplay,
                            GroupId = (int)HostSettingGroup.VisualEffects,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems_VisualEffects.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_EFFECTS_FONTSMOOTHING", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.VisualEffects.VeFontSmoothingDisplay,
                            GroupId = (int)HostSettingGroup.VisualEffects,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems_VisualEffects.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_EFFECTS_WINDOWEFFECTS", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.VisualEffects.VeWindowEffectsDisplay,
                            GroupId = (int)HostSettingGroup.VisualEffects,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems_VisualEffects.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_EFFECTS_FULLDRAG", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.VisualEffects.VeFullDragDisplay,
                            GroupId = (int)HostSettingGroup.VisualEffects,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems_VisualEffects.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_EFFECTS_SCREENSAVER", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.VisualEffects.VeScreenSaverDisplay,
                            GroupId = (int)HostSettingGroup.VisualEffects,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        // VisualEffects and ManageVisualEffects must be non-null whenever this
                        // group is built, since their display values are read directly.
                        displaySettings.Add(HostSettingGroup.VisualEffects, _configItems_VisualEffects);
                    }

                    // The Network group is skipped when the host reports no peer-to-peer support.
                    if (m_ProxyHostPermission.SupportNoPeerToPeer == false)
                    {
                        SettingItemCollection _configItems_Network = new SettingItemCollection();
                        _GroupIdStr = "G";
                        // Unlike most group names, this one is localized.
                        _GroupName = locManager.LocalizeString("IDS_PAGETITLE_PROTOCOLS", browserLocale);
                        _isEditEnabled = m_ProxyHostPermission.HostsettingsWrite;

                        // UDP and IPX rows are null-checked and may be missing. TCP is read
                        // directly, so TCPProtocol must be set.
                        if (UDPProtocol != null)
                        {
                            _configItems_Network.Add(new SettingItem
                            {
                                Description = locManager.LocalizeString("IDS_NETWORK_PROTOCOLS_IP", browserLocale),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = UDPProtocol.Value.PrimaryAddressDisplay,
                                GroupId = (int)HostSettingGroup.Network,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }

                        _configItems_Network.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDS_NETWORK_PROTOCOLS_TCP", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = TCPProtocol.Value.PrimaryAddressDisplay,
                            GroupId = (int)HostSettingGroup.Network,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        // IPX needs both conditions: the protocol is not dropped, and its setting
                        // was supplied.
                        if (!this.m_ProxyHostPermission.SupportDropProtocolIPX && IPXProtocol != null)
                        {
                            _configItems_Network.Add(new SettingItem
                            {
                                Description = locManager.LocalizeString("IDS_NETWORK_PROTOCOLS_IPX", browserLocale),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = IPXProtocol.Value.PrimaryAddressDisplay,
                                GroupId = (int)HostSettingGroup.Network,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }

                        // The encryption row has a fixed English label and is hidden when
                        // encryption configuration is not supported.
                        if (!this.m_ProxyHostPermission.SupportNoConfigureEncryption)
                        {
                            _configItems_Network.Add(new SettingItem
                            {
                                Description = "Use encryption",
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = this.UseEncryption.DisplayValue,
                                GroupId = (int)HostSettingGroup.Network,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }

                        displaySettings.Add(HostSettingGroup.Network, _configItems_Network);
                    }
                }
            }

            // Gateways needs permission to read gateway configs. Host-settings read permission
            // alone is not enough for this group.
            if (m_ProxyHostPermission.HostsettingsReadGatewayConfigs)
            {
                if ((HostLicenses != null && HostLicenses.Value.IsLicenseValid) || m_ProxyHostPermission.SupportNoLicense)
                {
                    SettingItemCollection _configItems = new SettingItemCollection();
                    _GroupIdStr = "H";
                    _GroupName = "Gateways";
                    // Rows are editable with gateway-config write permission, or when the
                    // connect-by-gateway choice is marked editable.
                    _isEditEnabled = m_ProxyHostPermission.HostsettingsWriteGatewayConfigs || m_ProxyHostPermission.ConnectByGatewayEditable;

                    // The gateway requirement rows also need host-settings read permission and
                    // connection-restriction support.
                    if (!m_ProxyHostPermission.SupportNoConnectionRestrictions && m_ProxyHostPermission.HostsettingsRead)
                    {
                        // With config-by-gateway support, two rows appear: connection by gateway
                        // and configuration by gateway. Without it, one connection row appears,
                        // using a different label key.
                        if (m_ProxyHostPermission.SupportConfigByGateway)
                        {
                            _configItems.Add(new SettingItem
                            {
                                Description = locManager.LocalizeString("IDC_GATEWAY_REQUIREGW2", browserLocale),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = ConnectByGatewayOnly.DisplayValue,
                                GroupId = (int)HostSettingGroup.Gateways,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });

                            _configItems.Add(new SettingItem
                            {
                                Description = locManager.LocalizeString("IDC_REMOTE_ADMIN_REQUIREGW", browserLocale),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = ConfigByGatewayOnly.DisplayValue,
                                GroupId = (int)HostSettingGroup.Gateways,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }
                        else
                        {
                            _configItems.Add(new SettingItem
                            {
                                Description = locManager.LocalizeString("IDC_GATEWAY_REQUIREGW", browserLocale),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = ConnectByGatewayOnly.DisplayValue,
                                GroupId = (int)HostSettingGroup.Gateways,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }
                    }
                    // This repeats the group's own entry condition, so inside this block the
                    // per-gateway rows are always added.
                    if (m_ProxyHostPermission.HostsettingsReadGatewayConfigs)
                    {
                        // Show each individual gateway configuration
                        foreach (GatewayConfig gwcfg in GatewayConfigs.Value)
                        {
                            // The label is the display name, or the station specifier when the
                            // name is empty, followed by the last status text. The value joins
                            // specifier, protocol and address, with no separator added between
                            // protocol and address. GatewayConfigs.Value must be non-null for the
                            // loop.
                            _configItems.Add(new SettingItem
                            {
                                Description = String.Format("{0} {1}", String.IsNullOrEmpty(gwcfg.GatewayDisplayName) ? gwcfg.GatewayStationSpecifier : gwcfg.GatewayDisplayName, gwcfg.GatewayLastStatusDisplay),
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = String.Format("{0} via {1}{2}", gwcfg.GatewayStationSpecifier, gwcfg.GatewayProtocolDisplay, gwcfg.GatewayNetworkAddressDisplay),
                                GroupId = (int)HostSettingGroup.Gateways,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }
                    }

                    // Gateways is added even when the configs list is empty and the requirement
                    // rows were skipped.
                    displaySettings.Add(HostSettingGroup.Gateways, _configItems);
                }
            }

            // The Screen group: capture mode, profile and kernel-mode rows, all sharing the
            // general write permission.
            if (m_ProxyHostPermission.HostsettingsRead)
            {
                if ((HostLicenses != null && HostLicenses.Value.IsLicenseValid) || m_ProxyHostPermission.SupportNoLicense)
                {
                    SettingItemCollection _configItems = new SettingItemCollection();
                    _GroupIdStr = "I";
                    _GroupName = "Screen";
                    _isEditEnabled = m_ProxyHostPermission.HostsettingsWrite;

                    // Shows the fixed text "User-mode" when PreferUserMode is true and
                    // "Kernel-mode" otherwise.
                    _configItems.Add(new SettingItem
                    {
                        Description = "Screen capture preference",
                        Text = _EditText,
                        EditPermission = _isEditEnabled,
                        SettingValue = PreferUserMode.Value ? "User-mode" : "Kernel-mode",
                        GroupId = (int)HostSettingGroup.Screen,
                        GroupName = _GroupName,
                        GroupPrefix = _GroupIdStr,
                        SettingType = 2
                    });

                    // CurrentUserModeProfile and its Value are dereferenced, so both must be set
                    // for this group.
                    _configItems.Add(new SettingItem
                    {
                        Description = locManager.LocalizeString("IDS_PREFER_CURRENTUSERMODEPROFILE", browserLocale),
                        Text = _EditText,
                        EditPermission = _isEditEnabled,
                        SettingValue = CurrentUserModeProfile.Value.DescriptionDisplay,
                        GroupId = (int)HostSettingGroup.Screen,
                        GroupName = _GroupName,
                        GroupPrefix = _GroupIdStr,
                        SettingType = 2
                    });

                    // The kernel-mode permission row needs both kernel-mode support and the
                    // version-check support flag.
                    if (m_ProxyHostPermission.SupportKernelMode && m_ProxyHostPermission.SupportKernelModeVersionCheck)
                    {
                        _configItems.Add(new SettingItem
                        {
                            Description = "Allow use of kernel-mode screen capture",
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = AllowKernelMode.DisplayValue,
                            GroupId = (int)HostSettingGroup.Screen,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }

                    // Advanced kernel rows need advanced-settings support and advanced mode, and
                    // are hidden in template mode.
                    if (m_ProxyHostPermission.SupportKernelModeAdvSettings && this.IsHostSettingsModeAdvanced && !this.IsTSTemplateMode)
                    {
                        // A zero timeout is shown as an empty string, not as "0". For example, 0
                        // gives "" and 250 gives "250". The buffer size row below works the same
                        // way.
                        _configItems.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_KERNELADV_WAITTIME", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.KernelmodeWaitTimeoutMS.Value == 0 ? String.Empty : this.KernelmodeWaitTimeoutMS.Value.ToString(),
                            GroupId = (int)HostSettingGroup.Screen,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });

                        _configItems.Add(new SettingItem
                        {
                            Description = locManager.LocalizeString("IDC_KERNELADV_BUFFERSIZE", browserLocale),
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = this.KernelmodeRingBufferSizeKB.Value == 0 ? String.Empty : this.KernelmodeRingBufferSizeKB.Value.ToString(),
                            GroupId = (int)HostSettingGroup.Screen,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }

                    // Screen is always added once its outer checks pass, with at least the two
                    // capture rows.
                    displaySettings.Add(HostSettingGroup.Screen, _configItems);
                }
            }
            #endregion

            // The Terminal Service group needs TS support on this object, then the license check,
            // then either host-settings read or TS users read permission.
            if(this.IsTSSettingSupported)
            {
                if ((HostLicenses != null && HostLicenses.Value.IsLicenseValid) || m_ProxyHostPermission.SupportNoLicense)
                {
                    if (m_ProxyHostPermission.HostsettingsRead || m_ProxyHostPermission.TSUsersReadPermissions)
                    {
                        SettingItemCollection _configItems = new SettingItemCollection();
                        _GroupIdStr = "J";
                        _GroupName = locManager.LocalizeString("IDC_TS_CAPTION", browserLocale);
                        // Editable if the Citrix-desktop choice is editable or TS users can be
                        // read, but never on a transient host.
                        _isEditEnabled = (m_ProxyHostPermission.CitrixDesktopOnlyEditable || m_ProxyHostPermission.TSUsersReadPermissions) && !_isTransient;

                        if (m_ProxyHostPermission.HostsettingsRead)
                        {
                            // The Citrix desktop-only row needs host-settings read permission and
                            // Citrix desktop-only support.
                            if (this.HostPermission.SupportCitrixDesktopOnly)
                            {
                                _configItems.Add(new SettingItem
                                {
                                    Description = locManager.LocalizeString("IDC_CHECK_CITRIXDESKTOPONLY", browserLocale),
                                    Text = _EditText,
                                    EditPermission = _isEditEnabled,
                                    SettingValue = this.CitrixDesktopOnly.DisplayValue,
                                    GroupId = (int)HostSettingGroup.TerminalService,
                                    GroupName = _GroupName,
                                    GroupPrefix = _GroupIdStr,
                                    SettingType = 2
                                });
                            }
                        }

                        if (m_ProxyHostPermission.TSUsersReadPermissions)
                        {
                            // With v9 remote security, the users row shows fixed placeholder text
                            // instead of listing users.
                            if (m_ProxyHostPermission.SupportRemoteSecurity_v9)
                            {
                                _configItems.Add(new SettingItem
                                {
                                    Description = "Users who get Host services",
                                    Text = _EditText,
                                    EditPermission = _isEditEnabled,
                                    SettingValue = "[Edit settings to see list]",
                                    GroupId = (int)HostSettingGroup.TerminalService,
                                    GroupName = _GroupName,
                                    GroupPrefix = _GroupIdStr,
                                    SettingType = 2
                                });
                            }
                        }

                        // TS is added even if neither inner condition produced a row.
                        displaySettings.Add(HostSettingGroup.TerminalService, _configItems);
                    }


                }
            }

            #region Diagnotics

            // Diagnostics needs advanced mode and configuration read permission, then the license
            // check.
            if (this.IsHostSettingsModeAdvanced && m_ProxyHostPermission.HostsettingsReadConfiguration)
            {
                if ((HostLicenses != null && HostLicenses.Value.IsLicenseValid) || m_ProxyHostPermission.SupportNoLicense)
                {
                    SettingItemCollection _configItems = new SettingItemCollection();
                    _GroupIdStr = "K";
                    _GroupName = "Diagnostics";
                    // Null edit state: diagnostics rows are neither editable nor marked as not
                    // editable.
                    _isEditEnabled = null;

                    // One row per diagnostics entry. HostDiagnoticsItem and its Value must be
                    // non-null for the loop.
                    foreach (DiagnoticsItem item in this.HostDiagnoticsItem.Value)
                    {
                        // The value is the item value, a comma and space, then the timestamp
                        // formatted with the constructor's DateTimeFormat.
                        _configItems.Add(new SettingItem
                        {
                            Description = item.Key,
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = item.Value + ", " + ProxyUtils.ToDateTimeString(item.Timestamp, this.DateTimeFormat),
                            GroupId = (int)HostSettingGroup.Diagnotics,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }

                    displaySettings.Add(HostSettingGroup.Diagnotics, _configItems);
                }
            }

            #endregion

            #region tag management

            // Tags need both extension-tag support and the read/write permission, then the license
            // check.
            if (m_ProxyHostPermission.SupportExtensionTags && m_ProxyHostPermission.HostsettingsReadWriteExtensionTags)
            {
                // Tags 
                if ((HostLicenses != null && HostLicenses.Value.IsLicenseValid) || m_ProxyHostPermission.SupportNoLicense)
                {
                    SettingItemCollection _configItems = new SettingItemCollection();
                    _GroupIdStr = "L";
                    _GroupName = "Tags";
                    // In advanced mode the edit state is the editable flag. Outside advanced mode
                    // the next line overrides it to null.
                    _isEditEnabled = m_ProxyHostPermission.ExtensionTagsEditable && IsHostSettingsModeAdvanced;
                    if (!IsHostSettingsModeAdvanced)
                        _isEditEnabled = null;

                    // An empty tag list still gets one blank row, so the Tags group is never
                    // empty.
                    if (ExtensionTags.Value.Count == 0)
                    {
                        _configItems.Add(new SettingItem
                        {
                            Description = String.Empty,
                            Text = _EditText,
                            EditPermission = _isEditEnabled,
                            SettingValue = String.Empty,
                            GroupId = (int)HostSettingGroup.Tags,
                            GroupName = _GroupName,
                            GroupPrefix = _GroupIdStr,
                            SettingType = 2
                        });
                    }
                    else
                    {
                        // One row per tag: the tag name becomes the label and the tag value
                        // becomes the value.
                        foreach (ProxyNamedValue tag in ExtensionTags.Value)
                        {
                            _configItems.Add(new SettingItem
                            {
                                Description = tag.ItemName,
                                Text = _EditText,
                                EditPermission = _isEditEnabled,
                                SettingValue = tag.ItemValue,
                                GroupId = (int)HostSettingGroup.Tags,
                                GroupName = _GroupName,
                                GroupPrefix = _GroupIdStr,
                                SettingType = 2
                            });
                        }
                    }

                    displaySettings.Add(HostSettingGroup.Tags, _configItems);
                }
            }


            #endregion

            // Do not show them, if template mode is on
            if (IsTSTemplateMode == false)
            {
                // The License group appears only for Transience 0, so the transient values 2, 5
                // and 6, and any other non-zero value, hide it.
                if (Transience == 0)
                {
                    // Shown only to callers who can read licenses, and never for hosts with no
                    // license requirement. HostLicenses is dereferenced without a null check
                    // below, so it must be set here.
                    if (m_ProxyHostPermission.HostsettingsReadLicenses && !m_ProxyHostPermission.SupportNoLicense)
                    {
                        SettingItemCollection _configItems = new SettingItemCollection();
                        _GroupIdStr = "N";
                        _GroupName = "License(s)";
                        // Editing needs both license write permission and the editable flag, on a
                        // non-transient host.
                        _isEditEnabled = m_ProxyHostPermission.HostsettingsWriteLicenses && m_ProxyHostPermission.LicensesEditable && !_isTransient;

                        // A null key collection adds the group with no rows. An empty collection
                        // adds one blank row.
                        if (HostLicenses.Value.LicenseKeys != null)
                        {
                            ProxyLicenseKeyCollection keys = HostLicenses.Value.LicenseKeys;
                            if (keys.Count == 0)
                            {
                                // The blank row still carries the "Add License..." text, so the
                                // page can offer adding a license when none exist.
                                _configItems.Add(new SettingItem
                                {
                                    Description = String.Empty,
                                    Text = "Add License...",
                                    EditPermission = _isEditEnabled,
                                    SettingValue = String.Empty,
                                    GroupId = (int)HostSettingGroup.License,
                                    GroupName = _GroupName,
                                    GroupPrefix = _GroupIdStr,
                                    SettingType = 2
                                });
                            }
                            else
                            {
                                // add all applied licenses to the config
                                foreach (ProxyLicenseKey key in keys)
                                {
                                    // Every key row uses the same "Add License..." text; the key
                                    // description is the label and the key string is the value.
                                    _configItems.Add(new SettingItem
                                    {
                                        Description = key.Description,
                                        Text = "Add License...",
                                        EditPermission = _isEditEnabled,
                                        SettingValue = key.ProxyKey,
                                        GroupId = (int)HostSettingGroup.License,
                                        GroupName = _GroupName,
                                        GroupPrefix = _GroupIdStr,
                                        SettingType = 2
                                    });
                                }
                            }
                        }
                        // License is added in every case that reached this block, including the
                        // no-rows case.
                        displaySettings.Add(HostSettingGroup.License, _configItems);
                    }
                }

                // Information is added for every non-template host, with no permission or license
                // check.
                SettingItemCollection infoItems = new SettingItemCollection();
                _GroupIdStr = "M";
                _isEditEnabled = null;
                _GroupName = locManager.LocalizeString("IDS_INFORMATION", browserLocale);

                // The version label depends on transience: "Host on Demand version" for transient
                // hosts, "Host Service version" otherwise. HostVersion must be non-null.
                infoItems.Add(new SettingItem
                {
                    Description = _isTransient ? "Host on Demand version" : "Host Service version",
                    Text = String.Empty,
                    EditPermission = _isEditEnabled,
                    SettingValue = this.HostVersion.Value,
                    GroupId = (int)HostSettingGroup.Information,
                    GroupName = _GroupName,
                    GroupPrefix = _GroupIdStr,
                    SettingType = 2
                });

                // Trial info appears only when HostLicenses is set and marks a trial license.
                if (HostLicenses != null && HostLicenses.Value.IsTrialLicense)
                {
                    infoItems.Add(new SettingItem
                    {
                        Description = "License Info",
                        Text = String.Empty,
                        EditPermission = _isEditEnabled,
                        SettingValue = HostLicenses.Value.TrialInfo,
                        GroupId = (int)HostSettingGroup.Information,
                        GroupName = _GroupName,
                        GroupPrefix = _GroupIdStr,
                        SettingType = 2
                    });
                }

                displaySettings.Add(HostSettingGroup.Information, infoItems);

            }

            // Groups were added to the dictionary in a fixed order, from Status to Information.
            return displaySettings;
        }

        #region bound Properties and objects
        /// <summary>
        /// the Title that was sent with the host settings. It is NOT the Station Title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The Terminal Service session id, if it is a TS host
        /// </summary>
        public int TSSessionId { get; set; }

        // Capture the transience of the host
        public int Transience { get; set; }

        /// <summary>
        /// Gates the whole Terminal Service group.
        /// </summary>
        public bool IsTSSettingSupported { get; set; }

        /// <summary>
        /// When true, hides the Status, License and Information groups and the advanced kernel
        /// rows.
        /// </summary>
        public bool IsTSTemplateMode { get; set; }

        /// <summary>
        /// Gates Diagnostics and the advanced kernel rows, and sets the Tags edit state to null
        /// when false.
        /// </summary>
        public bool IsHostSettingsModeAdvanced { get; set; }

        /// <summary>
        /// Needed, together with notification support, for the file-transfer notification row.
        /// </summary>
        public bool FileTransferCapabilityEnabled { get; set; }

        /// <summary>
        /// The value "-1" is treated as no connection when the Status group is built.
        /// </summary>
        public HostStringSettingItem ConnectedName { get; set; }

        /// <summary>
        /// May be null: the Status group checks it before use.
        /// </summary>
        public HostStringSettingItem HostPIN { get; set; }

        public HostStringSettingItem StationName { get; set; }

        public HostStringSettingItem StationNameEvaluated { get; set; }

        public WindowAppearanceSettingItem IdleAppearance { get; set; }

        public WindowAppearanceSettingItem ConnectedAppearance { get; set; }

        public HostBoolSettingItem BeepOnConnect { get; set; }

        public HostBoolSettingItem BeepEvery { get; set; }

        public HostNotificationsSettingItem HostNotifications { get; set; }

        public HostBoolSettingItem ShowBugPanel { get; set; }

        public HostBoolSettingItem WatermarkMonitors { get; set; }

        public HostBoolSettingItem WatermarkConnections { get; set; }

        /// <summary>
        /// Read only when BeepEvery is true, to build the "N seconds" value.
        /// </summary>
        public HostIntSettingItem BeepInterval { get; set; }

        //General tab permissions
        public bool ViewGeneralPermission { get; set; }

        public bool EditGeneralPermission { get; set; }

        public HostBoolSettingItem UseWindowsSecurity { get; set; }

        public HostBoolSettingItem IsPasswordSet { get; set; }

        public HostBoolSettingItem IsAdminPasswordSet { get; set; }

        public RequireAdminPaswordSettingItem RequireAdminPasword { get; set; }

        public HostBoolSettingItem AllowRemoteAdmin { get; set; }

        //Change Password value. Only valid on post back
        public HostSecureStringSettingItem SimplePassword { get; set; }

        //Change Admin Password value. Only valid on post back
        public HostSecureStringSettingItem AdminPassword { get; set; }

        public RemoteHostSecurity RemoteHostSecurity { get; set; }

        // True if the RemoteHostSecurity Info was changed.
        public bool RemoteHostSecurityModified { get; set; }

        public TSUsersSecurity TSUsersSecurity { get; set; }

        // True if the Terminal Service users list was changed.
        public bool TSUsersSecurityModified { get; set; }

        //options
        public SuppressKeysSettingItem KeySuppression { get; set; }

        public BlankScreenSettingItem BlankScreen { get; set; }

        /// <summary>
        /// Picks one localized text by priority: lock first, then reboot, then logout, else none.
        /// For example, lock false with reboot and logout both true gives the reboot text. Later
        /// flags are not read once an earlier one is true.
        /// </summary>
        public string ActionOnDisconnectDisplay
        {
            get
            {
                // LockWorkstationOnDisconnect must always be set, since it is read first. The
                // other two are read only when needed.
                if (this.LockWorkstationOnDisconnect.Value)
                {
                    return LocalizeManager.Localize.LocalizeString("IDC_LOCK_ON_DISC", browserLocale);
                }
                else if (this.RebootComputerOnDisconnect.Value)
                {
                    return LocalizeManager.Localize.LocalizeString("IDC_REBOOT_ON_DISC", browserLocale);
                }
                else if (this.LogoutOnDisconnect.Value)
                {
                    return LocalizeManager.Localize.LocalizeString("IDC_LOGOUT_ON_DISC", browserLocale);
                }
                else
                {
                    return LocalizeManager.Localize.LocalizeString("IDC_NONE_ON_DISC", browserLocale);
                }
            }
        }

        public HostBoolSettingItem LockWorkstationOnDisconnect { get; set; }

        public HostBoolSettingItem SensitiveToLockScreen { get; set; }

        public HostBoolSettingItem RebootComputerOnDisconnect { get; set; }

        public HostBoolSettingItem LogoutOnDisconnect { get; set; }

        //access
        public HostAccessSettingItem HostAccess { get; set; }

        /// <summary>
        /// PermitGrant and PermitRequest on this object decide which timeout rows appear in Access.
        /// </summary>
        public PermissionSettingItem HostConnectionPermission { get; set; }

        public byte[] AccessTimesBytes { get; set; }

        /// <summary>
        /// Seconds value formatted by TranslateAccessTime for the grant timeout row.
        /// </summary>
        public HostIntSettingItem GrantTime { get; set; }

        /// <summary>
        /// Seconds value formatted by TranslateAccessTime for the request timeout row.
        /// </summary>
        public HostIntSettingItem RequestTime { get; set; }

        public HostBoolSettingItem AccessControlPanel { get; set; }

        public HostBoolSettingItem LockWorkstationOnDefault { get; set; }

        public HostDiagnoticsItem HostDiagnoticsItem { get; set; }

        public HostServicesEnabledItem HostServicesEnabled { get; set; }

        /// <summary>
        /// Get the display value for the lock workstation on default. 
        /// </summary>
        public string LockWorkstationOnDefaultDisplay
        {
            get
            {
                // Maps the flag to localized "Yes" or "No"; LockWorkstationOnDefault must be set.
                if (!this.LockWorkstationOnDefault.Value) return LocalizeManager.Localize.LocalizeString("IDS_NO", browserLocale);
                else return LocalizeManager.Localize.LocalizeString("IDS_YES", browserLocale);
            }
        }

        /// <summary>
        /// Same Yes/No mapping for the lock-screen sensitivity flag. It is read only when that
        /// feature is supported.
        /// </summary>
        public string SensitiveToLockScreenDisplay
        {
            get
            {
                if (!this.SensitiveToLockScreen.Value) return LocalizeManager.Localize.LocalizeString("IDS_NO", browserLocale);
                else return LocalizeManager.Localize.LocalizeString("IDS_YES", browserLocale);
            }
        }

        /// <summary>
        /// Turns a seconds count into fixed English text. 10–59 give "N seconds"; 60 gives "1
        /// minute"; above 60, whole minutes by integer division, so 150 gives "2 minutes"; 0 gives
        /// "Unlimited". Values from 1 to 9 and negative values keep the default "10 seconds".
        /// </summary>
        private string TranslateAccessTime(int val)
        {
            string loccaltimestring = "10 seconds";
            try
            {
                if (val >= 10 && val < 60)
                    loccaltimestring = val.ToString() + " seconds";
                else if (val == 60)
                    loccaltimestring = "1 minute";
                else if (val > 60)
                    loccaltimestring = (val / 60).ToString() + " minutes";
                else if (val == 0)
                    loccaltimestring = "Unlimited";
            }
            catch (Exception)
            {
            }

            return loccaltimestring;
        }


        //visual effects.
        public ManageVisualEffectsSettingItem ManageVisualEffects { get; set; }

        public VisualEffectsFlagsSettingItem VisualEffects { get; set; }

        //Protocols
        public HostProtocolSettingItem UDPProtocol { get; set; }

        public HostProtocolSettingItem TCPProtocol { get; set; }

        public HostProtocolSettingItem IPXProtocol { get; set; }

        public bool ViewProtocolPermission { get; set; }

        public bool EditProtocolPermission { get; set; }

        public bool HasCertificate { get; set; }

        /// <summary>
        /// Returns an empty string when a certificate exists. Otherwise it returns the
        /// disabled="disabled" attribute text, for insertion into markup.
        /// </summary>
        public string CertificateLinkClass
        {
            get { return HasCertificate ? String.Empty : "disabled=\"disabled\""; }
        }

        public GatewayStats CertificateData { get; set; }

        public EncryptionSettingItem UseEncryption { get; set; }

        public HostStringSettingItem WorkstationID { get; set; }

        //Gateways
        public GatewayConfigsItem GatewayConfigs { get; set; }

        public HostBoolSettingItem ConnectByGatewayOnly { get; set; }

        public HostBoolSettingItem ConfigByGatewayOnly { get; set; }

        //capture
        public HostBoolSettingItem NormalizePerformance { get; set; }

        public HostBoolSettingItem PreferUserMode { get; set; }

        public HostProfileSettingItem CurrentUserModeProfile { get; set; }

        public HostUserModeProfileCollection UserModeProfiles { get; set; }

        public HostBoolSettingItem AllowKernelMode { get; set; }

        public HostBoolSettingItem AttachAtStartup { get; set; }

        public HostIntSettingItem KernelmodeWaitTimeoutMS { get; set; }

        public HostIntSettingItem KernelmodeRingBufferSizeKB { get; set; }

        public HostBoolSettingItem CitrixDesktopOnly { get; set; }

        public int CitrixLicenseCount { get; set; }

        public ExtensionTagsItem ExtensionTags { get; set; }

        public HostLicenseItem HostLicenses { get; set; }

        public HostStringSettingItem HostVersion { get; set; }

        /// <summary>
        /// Cache for ProtocolItems. ClearDisplay does not reset it, so the list is built once per
        /// instance.
        /// </summary>
        private SortListItemCollection _ddlValues;
        /// <summary>
        /// Builds the protocol choices in a fixed order: IPX unless dropped, UDP/IP unless
        /// unsupported, then TCP/IP and SSL always, then WS and WSS with web socket support. For
        /// example, no drop flags plus web sockets gives six items; dropping IPX and UDP without
        /// web sockets leaves two.
        /// </summary>
        public SortListItemCollection ProtocolItems
        {
            get
            {
                if (this._ddlValues == null)
                {
                    SortListItemCollection _result = new SortListItemCollection();
                    if (!m_ProxyHostPermission.SupportDropProtocolIPX)
                    {
                        _result.Add(new SortListItem() { Text = "IPX", Value = "IPX" });
                    }
                    if (!m_ProxyHostPermission.SupportNoUDP)
                    {
                        // The UDP choice shows "UDP/IP" but submits "IP"; every other choice
                        // submits a value different from its text except SSL, WS and WSS.
                        _result.Add(new SortListItem() { Text = "UDP/IP", Value = "IP" });
                    }

                    // TCP/IP and SSL have no flag, so the list always has at least these two
                    // items.
                    _result.Add(new SortListItem() { Text = "TCP/IP", Value = "TCP" });
                    _result.Add(new SortListItem() { Text = "SSL", Value = "SSL" });
                    if (this.m_ProxyHostPermission.SupportWebSocketProtocols)
                    {
                        _result.Add(new SortListItem() { Text = "WS", Value = "WS" });
                        _result.Add(new SortListItem() { Text = "WSS", Value = "WSS" });
                    }


                    // Stored only after the list is complete, so later reads return the same
                    // collection instance.
                    this._ddlValues = _result;
                }

                return this._ddlValues;
            }
        }
        #endregion
    }

}
