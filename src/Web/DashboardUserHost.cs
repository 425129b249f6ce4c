/*
 * Carries one host row for the dashboard: its id, last connect time and status, display and
 * station names, address, a connection count and one boolean per host option. Every getter-only
 * property is worked out from those settable values each time it is read, so nothing has to be
 * kept in sync after the object is filled. Each option flag has a matching Image property that
 * turns true into the token "on" and false into an empty string. The connection count and last
 * status together pick one of three colour names, and the count alone drives the status image.
 */
using System;
using Proxy.Common.Utils;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class DashboardUserHost : ProxyWebBase
    {
        /// <summary>
        /// The unique id of the host
        /// </summary>
        public Guid HostId
        {
            get;
            set;
        }

        /// <summary>
        /// The datetime of the last connect
        /// </summary>
        public DateTime LastConnect
        {
            get;
            set;
        }

        /// <summary>
        /// The Host Last Status
        /// </summary>
        public LastHostStatus LastStatus
        {
            get;
            set;
        }

        /// <summary>
        /// The DisplayName is set to StationName unless the Host is transient, in which case it has information that identifies the user
        /// </summary>
        public string DisplayName
        {
            get;
            set;
        }

        public string StationName
        {
            get;
            set;
        }

        public string IpAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Enc has no doc comment; the only code here that reads it is EncImage.
        /// </summary>
        public bool Enc
        {
            get;
            set;
        }

        /// <summary>
        /// RevC - Revocable Consent
        /// </summary>
        public bool RevC
        {
            get;
            set;
        }

        /// <summary>
        /// Rec - Recordings of a connection - whether or not the option is turned on in the Host
        /// </summary>
        public bool Rec
        {
            get;
            set;
        }

        /// <summary>
        /// RC (input control)
        /// </summary>
        public bool RC
        {
            get;
            set;
        }

        /// <summary>
        /// CB (clipboard transfer)
        /// </summary>
        public bool CB
        {
            get;
            set;
        }

        /// <summary>
        /// FT (File Transfer)
        /// </summary>
        public bool FT
        {
            get;
            set;
        }

        /// <summary>
        /// RP (remote power)
        /// </summary>
        public bool RP
        {
            get;
            set;
        }

        /// <summary>
        /// RD (right-double-tap to disconnect remote)
        /// </summary>
        public bool RD
        {
            get;
            set;
        }

        /// <summary>
        /// CH (collaboration help)
        /// </summary>
        public bool CH
        {
            get;
            set;
        }
        
        /// <summary>
        /// The Number of client connections to the host (0 or non-zero)
        /// </summary>
        public int ConnectionCount
        {
            get;
            set;
        }

        /// <summary>
        /// Only a positive count gives "on"; zero and any negative count both give an empty string.
        /// </summary>
        public string ConnStatusImage
        {
            get 
            {
                if (this.ConnectionCount > 0)
                {
                    return "on";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// The colour follows a priority order in which live connections outrank the stored status.
        /// Example: ConnectionCount 2 gives "green" whatever LastStatus holds, count 0 with
        /// LastStatus Connected gives "yellow", and count 0 with any other status gives "grey".
        /// </summary>
        public string ConnStatusColor
        {
            get
            {
                if (this.ConnectionCount > 0)
                {
                    return "green";
                }
                else
                {
                    // This branch is reached only when there are no current connections, so yellow
                    // marks a host whose last recorded status is still Connected.
                    if (this.LastStatus == LastHostStatus.Connected)
                    {
                        return "yellow";
                    }
                    else
                    {
                        return "grey";
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors Enc: true yields "on" and false an empty string, never null.
        /// </summary>
        public string EncImage
        {
            get
            {
                if (this.Enc)
                {
                    return "on";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same on-or-empty mapping as EncImage, driven by RevC.
        /// </summary>
        public string RevCImage
        {
            get
            {
                if (this.RevC)
                {
                    return "on";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same on-or-empty mapping, driven by Rec.
        /// </summary>
        public string RecImage
        {
            get
            {
                if (this.Rec)
                {
                    return "on";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same on-or-empty mapping, driven by RC.
        /// </summary>
        public string RCImage
        {
            get
            {
                if (this.RC)
                {
                    return "on";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same on-or-empty mapping, driven by CB.
        /// </summary>
        public string CBImage
        {
            get
            {
                if (this.CB)
                {
                    return "on";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same on-or-empty mapping, driven by FT.
        /// </summary>
        public string FTImage
        {
            get
            {
                if (this.FT)
                {
                    return "on";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same on-or-empty mapping, driven by RP.
        /// </summary>
        public string RPImage
        {
            get
            {
                if (this.RP)
                {
                    return "on";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same on-or-empty mapping, driven by RD.
        /// </summary>
        public string RDImage
        {
            get
            {
                if (this.RD)
                {
                    return "on";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same on-or-empty mapping, driven by CH.
        /// </summary>
        public string CHImage
        {
            get
            {
                if (this.CH)
                {
                    return "on";
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }

}
