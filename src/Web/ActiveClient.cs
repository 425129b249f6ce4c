using System;
using System.Linq;
using Proxy.Common.Enums;
using Proxy.Common.Utils;


namespace Proxy.Entity.Web
{
    public class ActiveClient : ProxyWebBase
    {

        public string ClientKey
        { get; set; }

        /// <summary>
        /// Client's Process Id
        /// </summary>
        public Guid ProcessId
        {
            get;
            set;
        }

        public string TargetKey
        { get; set; }

        public string ClientTarget
        { get; set; }

        public string ClientName
        { get; set; }

        public string Client
        {
            get
            {
                return this.ClientName;
            }
        }

        public string ApplicationName
        { get; set; }

        /// <summary>
        /// Client username- RCD, terminalusername, etc
        /// </summary>
        public string ClientUser
        { get; set; }

        public string AuthenticatedUser
        { get; set; }

        public int IdentityId
        { get; set; }

        public string AuthenticationMethod
        { get; set; }

        public string MachineName
        { get; set; }

        public string MachineNameDisplay
        {
            get
            {
                if (this.MachineName.Contains("."))
                    return this.MachineName.Substring(0, this.MachineName.IndexOf(".", 0));
                else
                    return this.MachineName;
            }
        }

        public string Protocol
        { get; set; }

        public string IpAddress
        { get; set; }

        /// <summary>
        /// IGS = Inkgraph (Display) server
        /// </summary>
        public bool IGS
        { get; set; }

        /// <summary>
        /// IC = Input Control server
        /// </summary>
        public bool IC
        { get; set; }

        /// <summary>
        /// ia columns concatenates think like ia_display, ia_input from source table
        /// </summary>
        public string ServiceText
        { get; set; }

        /// <summary>
        /// Image to show IC
        /// </summary>
        public string ICImage
        { get; set; }

        /// <summary>
        /// Image to show RC
        /// </summary>
        public string RCImage
        { get; set; }

        /// <summary>
        /// Image to show CB
        /// </summary>
        public string CBImage
        { get; set; }

        /// <summary>
        /// Image to show FT
        /// </summary>
        public string FTImage
        { get; set; }

        /// <summary>
        /// Image to show RP
        /// </summary>
        public string RPImage
        { get; set; }

        /// <summary>
        /// Image to show RD
        /// </summary>
        public string RDImage
        { get; set; }

        /// <summary>
        /// Image to show CH
        /// </summary>
        public string CHImage
        { get; set; }

        public string StartTime
        { get; set; }

        public bool IRP
        { get; set; }

        public UserCategoryEnum UserCategory
        { get; set; }

        public string UserCategoryDisplay
        {
            get
            {
                return GetUserCategoryDisplay(this.UserCategory);
            }
        }

        public bool HostAllowsInputControl
        { get; set; }

        public Guid Id     // cannot be set by database query due to encryption
        { get; set; }

        public Guid GatewayId   // cannot be set by database query due to encryption
        { get; set; }

        /// <summary>
        /// Contains the code for the 'hyperlink'
        /// </summary>
        public string GrantInputControl
        { get; set; }

        public string DisconnectClient
        { get; set; }

    }

}
