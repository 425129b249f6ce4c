using System;
using System.Runtime.Serialization;
using Proxy.Common.Enums;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// ProxyHost class to define properties and members of a proxy host
    /// </summary>	
    [DataContract]
    public class ProxyHost : ProxyWebBase
    {
        #region Public Properties

        /// <summary>
        /// Host Id
        /// </summary>
        [DataMember]
        public Guid HostId { get; set; }

        /// <summary>
        /// Host Type
        /// </summary>
        [DataMember]
        public HostType HostType { get; set; }

        /// <summary>
        /// Last Connect
        /// </summary>
        [DataMember]
        public string LastConnect { get; set; }

        /// <summary>
        /// Last Status
        /// </summary>
        [DataMember]
        public int LastStatus { get; set; }

        /// <summary>
        /// Last Status display string
        /// </summary>
        [DataMember]
        public string LastStatusDisplay
        {
            get
            {
                return ProxyUtils.GetLastStatusString(LastStatus, this.LastStatusIsControlConnection);                
            }
        }

        /// <summary>
        /// Last Update
        /// </summary>
        [DataMember]
        public string LastUpdate { get; set; }

        /// <summary>
        /// Hostkey
        /// </summary>
        [DataMember]
        public string HostKey { get; set; }

        /// <summary>
        /// Flag to indicate a host inherits the permissions from its parent security group
        /// </summary>
        [DataMember]
        public bool InheritPermissions { get; set; }

        /// <summary>
        /// Host DisplayName
        /// </summary>
        [DataMember]
        public string DisplayName { get; set; }

        /// <summary>
        /// Host StationName
        /// </summary>
        [DataMember]
        public string StationName { get; set; }

        /// <summary>
        /// Host PIN
        /// </summary>
        [DataMember]
        public string HostPIN { get; set; }

        /// <summary>
        /// Host MachineName
        /// </summary>
        [DataMember]
        public string MachineName { get; set; }

        /// <summary>
        /// DNSName
        /// </summary>
        [DataMember]
        public string DNSName { get; set; }

        /// <summary>
        /// IpAddress
        /// </summary>
        [DataMember]
        public string IpAddress { get; set; }

        /// <summary>
        /// Last Known IP Address
        /// </summary>
        [DataMember]
        public string LastKnownIpAddress { get; set; }

        /// <summary>
        /// Protocol Value
        /// </summary>
        [DataMember]
        public string ProtocolValue { get; set; }

        /// <summary>
        /// Protocol
        /// </summary>
        public string Protocol
        {
            get 
            { 
                var protocol = string.IsNullOrEmpty(this.ProtocolValue) ? string.Empty : this.ProtocolValue.Contains("|") ? this.ProtocolValue.Split('|')[0] : this.ProtocolValue;
                
                switch (protocol)
                {                        
                    case "TCP":
                        return "TCP/IP";                        
                    case "IP":
                        return "UDP/IP";
                    default:
                        return protocol;
                }
            }
        }

        /// <summary>
        /// Port
        /// </summary>
        public int Port
        {
            get 
            {
                try
                {
                    return string.IsNullOrEmpty(this.ProtocolValue) ? 0 : this.ProtocolValue.Contains("|") ? Int32.Parse(this.ProtocolValue.Split('|')[1]) : 0;
                }
                catch (Exception)
                {
                    return 0;
                }                
            }            
        }

        /// <summary>
        /// Port
        /// </summary>        
        public string PortDisplay
        {
            get 
            {
                return Port == 0 ? "<standard>" : Port.ToString();
            }
        }

        /// <summary>
        /// Protocol Display
        /// </summary>
        public string ProtocolDisplay
        {
            get 
            {
                return Protocol + "|" + Port.ToString();
            }
        }

        /// <summary>
        /// Host SerialNumber
        /// </summary>
        [DataMember]
        public string SerialNumber { get; set; }

        /// <summary>
        /// HostCRC
        /// </summary>
        [DataMember]
        public int HostCRC { get; set; }

        /// <summary>
        /// Host HostVersion
        /// </summary>
        [DataMember]
        public string HostVersion { get; set; }

        /// <summary>
        /// OS
        /// </summary>
        [DataMember]
        public string OS { get; set; }

        /// <summary>
        /// MAc Address
        /// </summary>
        [DataMember]
        public string MacAddress { get; set; }

        /// <summary>
        /// Host Cabability
        /// </summary>
        [DataMember]
        public int HostCaps { get; set; }

        /// <summary>
        /// GPX flags
        /// </summary>
        [DataMember]
        public uint GpxFlags { get; set; }

        /// <summary>
        /// Is Known Gateway
        /// </summary>
        [DataMember]
        public bool IsKnownGateway { get; set; }

        /// <summary>
        /// Is Managed
        /// </summary>
        [DataMember]
        public bool IsManaged { get; set; }

        /// <summary>
        /// Is Running
        /// </summary>
        [DataMember]
        public bool IsRunning { get; set; }

        /// <summary>
        /// Is Shared Secret
        /// </summary>
        [DataMember]
        public bool IsSharedSecret { get; set; }

        /// <summary>
        /// Transience
        /// </summary>
        [DataMember]
        public int Transience { get; set; }

        /// <summary>
        /// IsMobile Host
        /// </summary>
        public bool IsMobileHost { get { return this.Transience == 6; } }

        /// <summary>
        /// Host Max Access
        /// </summary>
        [DataMember]
        public int HostMaxAccess { get; set; }

        /// <summary>
        /// Session Max Access
        /// </summary>
        [DataMember]
        public int SessionMaxAccess { get; set; }

        /// <summary>
        /// SecPerm
        /// </summary>
        [DataMember]
        public bool SecPerm { get; set; }

        /// <summary>
        /// ConnPerm
        /// </summary>
        [DataMember]
        public bool ConnPerm { get; set; }

        /// <summary>
        /// DelPerm
        /// </summary>
        [DataMember]
        public bool DelPerm { get; set; }

        /// <summary>
        /// ContextMenu
        /// </summary>
        [DataMember]
        public string ContextMenu { get; set; }

        /// <summary>
        /// DisplayLink
        /// </summary>
        [DataMember]
        public bool DisplayLink { get; set; }

        /// <summary>
        /// Display Webrc Link
        /// </summary>
        [DataMember]
        public bool DisplayWebRCLink { get; set; }

        /// <summary>
        /// Display Master Link
        /// </summary>
        [DataMember]
        public bool DisplayMasterLink { get; set; }
        
        /// <summary>
        /// Host Is ModEnabled
        /// </summary>
        [DataMember]
        public bool IsModEnabled { get; set; }

        /// <summary>
        /// Display Delete
        /// </summary>
        [DataMember]
        public bool DisplayDelete { get; set; }

        /// <summary>
        /// LastStatusIsControlConnection
        /// </summary>
        [DataMember]
        public bool LastStatusIsControlConnection { get; set; }



        #endregion
    }


    /// <summary>
    /// User Host Class to define properties and members of a host for a user
    /// </summary>
    [DataContract]
    public class UserHost : ProxyHost
    {
        #region Properties now for UserHost Lists

        /// <summary>
        /// Enc
        /// </summary>
        [DataMember]
        public bool Enc { get; set; }

        /// <summary>
        /// RevC
        /// </summary>
        [DataMember]
        public bool RevC { get; set; }

        /// <summary>
        /// Rec
        /// </summary>
        [DataMember]
        public bool Rec { get; set; }

        /// <summary>
        /// RecIdentityId
        /// </summary>
        [DataMember]
        public int? RecIdentityId { get; set; }

        /// <summary>
        /// RC
        /// </summary>
        [DataMember]
        public bool RC { get; set; }

        /// <summary>
        /// CB
        /// </summary>
        [DataMember]
        public bool CB { get; set; }

        /// <summary>
        /// FT
        /// </summary>
        [DataMember]
        public bool FT { get; set; }

        /// <summary>
        /// RP
        /// </summary>
        [DataMember]
        public bool RP { get; set; }

        /// <summary>
        /// RD
        /// </summary>
        [DataMember]
        public bool RD { get; set; }

        /// <summary>
        /// CH
        /// </summary>
        [DataMember]
        public bool CH { get; set; }

        /// <summary>
        /// ConnLabel
        /// </summary>
        [DataMember]        
        public string ConnLabel
        {
            get
            {
                var label = string.Empty;

                switch (Transience)
                {
                    case 0:
                        label = "Installed Host";
                        break;
                    case -1:
                        return "Host for RDS Recordings";
                    case 1:
                        label = "Host for RDS";
                        break;
                    case 2:
                        label = "Session Host on Demand";
                        break;
                    case -2:
                        return "Host on Demand Recordings";
                    case 4:
                        label = "Host for Transient VDI";
                        break;
                    case -4:
                        return "Host for Transient VDI Recordings";
                    case 5:
                        label = "Pinned Host on Demand";
                        break;
                    default:
                        if(Transience < 0) 
                        {
                            return "Transient Host Recordings";
                        }

                        label = "Host";
                        break;                      
                }

                if (ConnImage == "on")
                {
                    label += " (in use)";
                }
                else if(LastStatus==0)
                {                
                    label += " (ready)";
                }
                else
                {
                    label = label + " (status: "  + LastStatusDisplay + ")";
                }
                
                return label;
            }            
        }

        /// <summary>
        /// ConnCount
        /// </summary>
        [DataMember]
        public int ConnCount { get; set; }

        /// <summary>
        /// ConnIconImage
        /// </summary>
        [DataMember]
        public string ConnIconImage
        {
            get
            {
                if (this.Transience == 2 || this.Transience == 5 || this.Transience == -2)
                {
                    return "connection-icon-hod";
                }
                
                if (this.IsMobileHost)
                {
                    return "connection-icon-hod";
                }

                if (this.Transience == 4 || this.Transience == -4)
                {
                    return "connection-icon-vdi";
                }

                if (this.Transience == -1 || this.Transience == 1)
                {
                    return "connection-icon-ts";
                }

                //Installed Host
                return "connection-icon";
            }           
        }

        /// <summary>
        /// ConnImage
        /// </summary>
        [DataMember]
        public string ConnImage { get; set; }

        /// <summary>
        /// ConnColor
        /// </summary>
        [DataMember]
        public string ConnColor { get; set; }

        /// <summary>
        /// EncImage
        /// </summary>
        [DataMember]
        public string EncImage { get; set; }

        /// <summary>
        /// PinImage
        /// </summary>
        [DataMember]
        public string PinImage { get; set; }

        /// <summary>
        /// RevCImage
        /// </summary>
        [DataMember]
        public string RevCImage { get; set; }

        /// <summary>
        /// RecImage
        /// </summary>
        [DataMember]
        public string RecImage { get; set; }

        /// <summary>
        /// RCImage
        /// </summary>
        [DataMember]
        public string RCImage { get; set; }

        /// <summary>
        /// CBImage
        /// </summary>
        [DataMember]
        public string CBImage { get; set; }

        /// <summary>
        /// FTImage
        /// </summary>
        [DataMember]
        public string FTImage { get; set; }

        /// <summary>
        /// RPImage
        /// </summary>
        [DataMember]
        public string RPImage { get; set; }

        /// <summary>
        /// RDImage
        /// </summary>
        [DataMember]
        public string RDImage { get; set; }

        /// <summary>
        /// CHImage
        /// </summary>
        [DataMember]
        public string CHImage { get; set; }

        /// <summary>
        /// TotalCount
        /// </summary>
        [DataMember]
        public int TotalCount { get; set; }

        /// <summary>
        /// StartTime
        /// </summary>
        [DataMember]
        public string StartTime { get; set; }

        #endregion

    }

    
    /// <summary>
    /// A collection class of ProxyHost 
    /// </summary>
    [CollectionDataContract]
    public class ProxyHostCollection : ProxyCollectionBase<ProxyHost>
    { }

    
    /// <summary>
    /// A collection class of UserHost
    /// </summary>
    [CollectionDataContract]
    public class UserHostCollection : ProxyCollectionBase<UserHost>
    { }
}
