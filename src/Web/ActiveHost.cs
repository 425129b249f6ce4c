using System;
using System.Linq;
using Proxy.Common.Enums;
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Utils;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class ActiveHost.
    /// </summary>
    /// <seealso cref="Proxy.Entity.Web.ProxyWebBase" />
    public class ActiveHost : ProxyWebBase
    {
        /// <summary>
        /// Gets or sets a value indicating Host Key.
        /// </summary>
        /// <value>The host key.</value>
        public string HostKey { get; set; }

        /// <summary>
        /// Gets or sets a value indicating Host Name.
        /// </summary>
        /// <value>The name of the host.</value>
        public string HostName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating Host IP.
        /// </summary>
        /// <value>The host ip address.</value>
        public string HostIpAddress { get; set; }

        /// <summary>
        /// Gets or sets a value indicating host protocol Tcp, Ip.
        /// </summary>
        /// <value>The host protocol.</value>
        public string HostProtocol { get; set; }

        /// <summary>
        /// Gets or sets a value indicating Station Name.
        /// </summary>
        /// <value>The name of the station.</value>
        public string StationName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the host machine name.
        /// </summary>
        /// <value>The name of the host machine.</value>
        public string HostMachineName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating Master Key.
        /// </summary>
        /// <value>The master key.</value>
        public string MasterKey { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the Encryption description.
        /// </summary>
        /// <value>The encryption description.</value>
        public string EncryptionDescription { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the name of the Master.
        /// </summary>
        /// <value>The name of the master.</value>
        public string MasterUser { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the Name of the Logged on Console Session.
        /// </summary>
        /// <value>The name of the master.</value>
        public string MasterName { get; set; }

        /// <summary>
        /// Gets the master name for Display without the domain.
        /// </summary>
        /// <value>The master name display.</value>
        public string MasterNameDisplay
        {
            get 
            {
                if (!this.MasterName.Equals(string.Empty))
                {
                    if (!this.MasterName.Contains("."))
                        return this.MasterName;

                    return this.MasterName.Substring(0, this.MasterName.IndexOf(".", 0));
                }
                else
                {
                    return this.IpAddress;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the name of the Authenticated user by the host.
        /// </summary>
        /// <value>The name of the authenticated user.</value>
        public string AuthenticatedUser { get; set; }

        /// <summary>
        /// Gets or sets a value indicating Protocol Ip or Tcp.
        /// </summary>
        /// <value>The protocol.</value>
        public string Protocol { get; set; }

        /// <summary>
        /// Gets or sets a value indicating IsEncrypted.
        /// </summary>
        /// <value><c>true</c> if this instance is encrypted; otherwise, <c>false</c>.</value>
        public bool IsEncrypted { get; set; }

        /// <summary>
        /// Gets or sets the ic image.
        /// </summary>
        /// <value>The ic image.</value>
        public string ICImage {  get; set; }

        /// <summary>
        /// Gets or sets the RC image.
        /// </summary>
        /// <value>The RC image.</value>
        public string RCImage {  get; set; }

        /// <summary>
        /// Gets or sets the CB image.
        /// </summary>
        /// <value>The CB image.</value>
        public string CBImage {  get; set; }

        /// <summary>
        /// Gets or sets the FT image.
        /// </summary>
        /// <value>The FT image.</value>
        public string FTImage {  get; set; }

        /// <summary>
        /// Gets or sets the RP image.
        /// </summary>
        /// <value>The RP image.</value>
        public string RPImage {  get; set; }

        /// <summary>
        /// Gets or sets the RD image.
        /// </summary>
        /// <value>The RD image.</value>
        public string RDImage {  get; set; }

        /// <summary>
        /// Gets or sets the CH image.
        /// </summary>
        /// <value>The CH image.</value>
        public string CHImage { get; set; }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        /// <value>The start time.</value>
        public string StartTime { get; set; }

        /// <summary>
        /// Gets or sets the ip address.
        /// </summary>
        /// <value>The ip address.</value>
        public string IpAddress { get; set; }

        /// <summary>
        /// Gets or sets TotalCount
        /// Number of records in the query minus those not returned due to pagination.
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// Gets or sets the user category.
        /// </summary>
        /// <value>The user category.</value>
        public UserCategoryEnum UserCategory { get; set; }

        /// <summary>
        /// Gets the user category display.
        /// </summary>
        /// <value>The user category display.</value>
        public string UserCategoryDisplay
        {
            get
            {
                return ProxyUtils.GetUserCategoryDisplay(this.UserCategory);
            }
        }

        /// <summary>
        /// Gets or sets the ic.
        /// </summary>
        /// <value>The ic.</value>
        public bool IC {  get; set; }

        /// <summary>
        /// Gets or sets the account identifier.
        /// </summary>
        /// <value>The account identifier.</value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the gateway identifier.
        /// </summary>
        /// <value>The gateway identifier.</value>
        public Guid GatewayId {  get; set; }

        /// <summary>
        /// Gets or sets the name of the application.
        /// </summary>
        /// <value>The name of the application.</value>
        public string ApplicationName {  get; set; }

        /// <summary>
        /// Gets the master icon.
        /// </summary>
        /// <value>The master icon.</value>
        public string MasterIcon
        {
            get
            {
                if (!ApplicationName.EndsWith("Master"))
                    return "application-connection  pcw";
                else
                    return "application-master-connection  mc";
            }
        }

        /// <summary>
        /// Gets the master title.
        /// </summary>
        /// <value>The master title.</value>
        public string MasterTitle
        {
            get
            {
                if (!ApplicationName.EndsWith("Master"))
                    return "Remote Desktop";
                else
                    return "Master";
            }
        }

        /// <summary>
        /// Gets or sets the disconnect conn.
        /// </summary>
        /// <value>The disconnect conn.</value>
        public string DisconnectConn { get; set; }
    }
}
