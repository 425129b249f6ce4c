/*
 * Describes one recorded session so it can be listed and grouped in the web layer. The caller sets
 * values for the host, user, recording file, size, start time, duration and transience code.
 * Getter-only properties turn these into grouping keys, display text and an icon class on every
 * read. RecordingGroup is the entry point for grouping: RecordingGrouping selects which derived
 * group string applies, and those strings in turn read StationName, GroupStationName,
 * WorkstationUser, StartedBy or MachineName. DisplayName depends on SessionKey and
 * StartTimeDisplay, so SessionId, StartTime and DateTimeFormat must be set before it is read.
 */
using System;
using System.Linq;
using Proxy.Common.Utils;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class UserSession : ProxyWebBase
    {

        public string HostKey
        { get; set; }

        public Guid WorkstationId      // cannot be set by database query due to encryption
        { get; set; }

        public string StationName
        { get; set; }

        public string GroupStationName
        { get; set; }

        public int Transience
        { get; set; }

        public RecordingGroupBy RecordingGrouping
        { get; set; }

        public string RecordingGroup
        {
            get
            {
                // Windows groups by logged-in user, Machine by MachineName and StartedBy by who
                // started the session. Any other setting, including an unrecognised value, falls
                // back to the station-name group.
                if (RecordingGrouping == RecordingGroupBy.Windows)
                {
                    return WorkstationUserGroup;
                }
                else if (RecordingGrouping == RecordingGroupBy.Machine)
                {
                    // MachineName is returned as stored, while the other three choices pass
                    // through ProxyUtils.EncodeString.
                    return MachineName;
                }
                else if (RecordingGrouping == RecordingGroupBy.StartedBy)
                {
                    return StartedByGroup;
                }
                else
                {
                    return StationNameGroup;
                }                    
            }
        }

        /// <summary>
        /// If it is transient, we use GroupStationName
        /// </summary>
        public string StationNameGroup
        {
            get
            {
                // Only a transience code of 0 uses StationName; every other code, negative ones
                // included, groups under GroupStationName.
                if (Transience == 0)
                {
                    return ProxyUtils.EncodeString(StationName);
                }
                else
                {
                    return ProxyUtils.EncodeString(GroupStationName);
                }
            }
        }

        public string HostIpAddress
        { get; set; }

        public string WorkstationUser
        { get; set; }

        public string WorkstationUserGroup
        {
            get
            {
                if (!string.IsNullOrEmpty(this.WorkstationUser))
                {
                    return ProxyUtils.EncodeString(WorkstationUser);
                }
                else
                {
                    // A null or empty user puts all such sessions under this one fixed label.
                    return "Not-Logged-In";
                }
            }
        }

        public string StartedBy
        { get; set; }

        public string StartedByAuthority
        { get; set; }

        public string StartedByGroup
        {
            get
            {
                // Unlike WorkstationUserGroup, no placeholder is used for an empty StartedBy; the
                // encoded value is returned whatever it is.
                return ProxyUtils.EncodeString(this.StartedBy);
            }
        }

        public Guid SessionId      // cannot be set by database query due to encryption
        { get; set; }

        public Guid? GatewayId  // cannot be set by database query due to encryption
        { get; set; }

        public string RecordingFile
        { get; set; }

        public long SizeBytes
        { get; set; }

        /// <summary>
        /// Set separately from SizeBytes; nothing here derives one from the other.
        /// </summary>
        public string SizeBytesDisplay
        { get; set; }

        public DateTime StartTime      // cannot be set by database query due to encryption
        { get; set; }

        public string DateTimeFormat
        { get; set; }

        /// <summary>
        /// Returns the restore local timezone date time
        /// </summary>
        public string StartTimeDisplay
        {
            get
            {
                return ProxyUtils.ToDateTimeString(StartTime, DateTimeFormat);
            }
        }

        public string DisplayName
        {
            get
            {
                // Falls back to the brace-wrapped session id when there is no station name.
                // Example: StationName "ws01" gives "ws01 @ " followed by the formatted start
                // time.
                if (string.IsNullOrEmpty(StationName))
                    return SessionKey + " @ " + StartTimeDisplay;

                return StationName + " @ " + StartTimeDisplay;
            }
        }

        public double Duration
        { get; set; }

        public string DurationDisplay
        {
            get
            {
                // Reformats Duration, read as seconds, on every access.
                return this.PrxDurationToString();
            }
        }

        /// <summary>
        /// Convert the duration in seconds into a displayable string
        /// </summary>
        /// <returns></returns>
        private string PrxDurationToString()
        {
            string result;

            // hours, minutes, seconds
            int prxSecInt = (int)(this.Duration + 0.5);
            // The cast after adding 0.5 rounds to the nearest second for non-negative durations,
            // so 59.6 becomes 60 and 59.4 becomes 59. Any result of 1 or less, including zero and
            // negative durations, is shown as "1 sec".
            if (prxSecInt <= 1)
            {
                result = "1 sec";
            }
            else if (prxSecInt < 60)
            {
                result = string.Format("{0} sec", prxSecInt);
            }
            else if (prxSecInt < 3600)
            {
                // Under an hour: 125 seconds gives 2 minutes and 5 seconds, shown as "2 min 5
                // sec", while exactly 120 drops the seconds and gives "2 min".
                int minutes = prxSecInt / 60;
                int seconds = prxSecInt - 60 * minutes;
                if (seconds > 0)
                {
                    result = string.Format("{0} min {1} sec", minutes, seconds);
                }
                else
                {
                    result = string.Format("{0} min", minutes);
                }

            }
            else
            {
                // From an hour up, zero parts are left out: 3725 gives "1 hr 2 min 5 sec", 3605
                // gives "1 hr 5 sec", 3660 gives "1 hr 1 min" and 7200 gives "2 hr".
                int hours = prxSecInt / 3600;
                int minutes = (prxSecInt - hours * 3600) / 60;
                int seconds = prxSecInt - (hours * 3600 + minutes * 60);
                if (seconds > 0)
                {
                    if (minutes > 0)
                    {
                        result = string.Format("{0} hr {1} min {2} sec", hours, minutes, seconds);
                    }
                    else
                    {
                        result = string.Format("{0} hr {1} sec", hours, seconds);
                    }
                }
                else if (minutes > 0)
                {
                    result = string.Format("{0} hr {1} min", hours, minutes);
                }
                else
                {
                    result = string.Format("{0} hr", hours);
                }
            }

            return result;

        }

        public string ExtensionTag
        { get; set; }

        public long FileTypeVersion
        { get; set; }

        public string MachineName
        { get; set; }

        public string IpAddress
        { get; set; }

        public int MaxExtentsHeight
        { get; set; }

        public int MaxExtentsWidth
        { get; set; }

        /// <summary>
        /// Session Id represented by the key used in the web application.  This is a guid enclosed in curly brackets (named "prxSessionId" in the URL)
        /// </summary>
        public string SessionKey
        {
            get
            {
                return this.SessionId.ToString("B");
            }
        }

        /// <summary>
        /// Returns a label based on the transience of the host.  Pairs well with ConnIconImage.
        /// </summary>
        public string ConnLabel
        {
            get
            {
                return ProxyUtils.GetTransienceDescriptionString(Transience);
            }
        }

        /// <summary>
        /// Returns the css class name for the connection icon based on the transience of the host.  Trasnsient
        /// host icons have a different class name so they can be different colors.  Pairs well with ConnLabel.
        /// </summary>
        public string ConnIconImage
        {
            get
            {
                // Codes are checked in order: 2, 5 and -2 give the "hod" class, 4 and -4 give
                // "vdi", and 1 and -1 give "ts". Every other code, 0 included, gets the plain
                // class.
                if (Transience == 2 || Transience == 5 || Transience == -2)
                {
                    return "connection-icon-hod";
                }
                if (Transience == 4 || Transience == -4)
                {
                    return "connection-icon-vdi";
                }
                if (Transience == -1 || Transience == 1)
                {
                    return "connection-icon-ts";
                }
                return "connection-icon";
            }
        }

        #region ACL Permissions - Override the base class permissions (from different hierarchies) at the WorkstationId level

        /// <summary>
        /// Delete Session
        /// </summary>
        public bool DeleteSessionPermission
        {
            get;
            set;
        }

        public bool PlayRecordingPermission
        {
            get;
            set;
        }

        public bool DisplayClickOnceLink
        {
            get;
            set;
        }

        public bool DisplayWebRPLink
        {
            get;
            set;
        }

        public bool DisplayMasterLink
        {
            get;
            set;
        }

        public bool IsModEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// ByteMask...
        /// </summary>
        public int SessionMaxAccess
        {
            get;
            set;
        }
        #endregion
    }

}
