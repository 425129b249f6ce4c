/*
 * Represents a service account for the web layer. Its email address and phone number are not
 * stored on their own but are unpacked on read from a pipe-separated description.
 */
using System;
using System.Linq;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    public class ServiceUser : ProxyWebBase
    {

        public string ServiceUserSID
        { get; set; }

        public string ServiceUserSAMName
        { get; set; }

        public string ServiceUserDescription
        { get; set; }

        public string ServiceUserEmailAddress
        { 
           get 
           {
               if (!string.IsNullOrEmpty(ServiceUserDescription))
               {
                   if (ServiceUserDescription.Contains('|'))
                       return ServiceUserDescription.Split(new char[] { '|' })[0];
                   else
                       return ServiceUserDescription;
               }
               else
                   return String.Empty;
           } 
        }

        public string ServiceUserPhoneNumber
        {
            get 
            {
                if (!string.IsNullOrEmpty(ServiceUserDescription))
                {
                    // Returns only the second pipe-separated segment. Example: "a|b|c" gives "b",
                    // "a|" gives an empty string, and a description without a pipe yields no phone
                    // number.
                    if (ServiceUserDescription.Contains('|'))
                        return ServiceUserDescription.Split(new char[] { '|' })[1];
                    else
                        return String.Empty;
                }
                else
                    return String.Empty;
            }
        }

        public string ServiceUserDisplayName
        { get; set; }

        public bool ServiceUserAccountEnabled
        { get; set; }

        /// <summary>
        /// Use this Property of the User Object as a flag to distinguish between Http-Post from Create/Update
        /// </summary>
        public bool IsNewUser
        {
            get;
            set;
        }
    }

}
