/*
 * Describes one account's entry in a permission list, with its name, SID and ACE type, and turns
 * the ACE type into Allow or Deny text for display.
 */
using System.Security.AccessControl;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Entity that encapsulates Tunnel permissions
    /// </summary>
    public class AccountPermissionText : ProxyWebBase
    {
        /// <summary>    
        /// Account name with domain
        /// </summary>
        public string AccountFullName {get;set;}

        /// <summary>
        /// Account SID
        /// </summary>
        public string AccountSid { get; set; }

        /// <summary>
        /// AceType ( Allow / Deny )
        /// </summary>
        public AceType AceType { get; set; }

        /// <summary>
        /// Ace Type Text
        /// </summary>
        public string AceTypeText
        {
            get
            {
                switch (AceType)
                {
                    case AceType.AccessAllowed:
                        return "Allow";

                    case AceType.AccessDenied:
                        return "Deny";

                    default:
                        // Every other AceType, such as the audit, alarm or object-specific kinds,
                        // gives an empty string rather than an error.
                        return string.Empty;
                }
            }
        }        
    }
}
