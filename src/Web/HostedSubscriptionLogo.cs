/*
 * Holds a subscription's logo bytes and renders them as an inline data URI for display.
 */
using System;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Hosted Subscription Logo Entity 
    /// </summary>
    public class HostedSubscriptionLogo : ProxyWebBase
    {
        /// <summary>
        /// Subscription name.
        /// </summary>
        public string SubscriptionName { get; set; }

        /// <summary>
        /// Logo.
        /// </summary>
        public byte[] Logo { get; set; }

        /// <summary>
        /// Image src.
        /// </summary>
        public string ImageSource
        {
            get
            {
                if ( Logo == null ) 
                {
                    // A null logo gives the marker "NOIMAGE" rather than a URI; an empty array
                    // still builds a URI with no data after the comma.
                    return "NOIMAGE";
                }

                // The MIME type is always image/png, whatever format the bytes actually hold.
                string mimeType = "image/png";
                string imageBase64Data = Convert.ToBase64String( Logo );
                return string.Format( "data:{0};base64,{1}", mimeType, imageBase64Data );
            }
        }
    }
}
