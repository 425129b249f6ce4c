/*
 * Exposes a host's enabled-service flags as booleans and as localized Yes/No strings for six
 * services. For each service, a Support property tests the service's bit in HostServiesAllowed. An
 * Enabled property requires both that support and the same bit in Value. A Display property turns
 * the Enabled result into IDS_YES or IDS_NO text for BrowserLocale. A bit set in Value but not in
 * HostServiesAllowed therefore reads as disabled.
 */
using Proxy.Common.Enums;
using static Proxy.Common.Resources.LocalizeManager;

namespace Proxy.Entity.Web
{
	public class HostServicesEnabledItem : HostSettingItemBase
	{
		public HostServicesEnabled Value
		{
			get;
			set;
		}
		/// <summary>
		/// Mask of the services the host permits; it gates every Enabled property below.
		/// </summary>
		public HostServicesEnabled HostServiesAllowed
		{
			get;
			set;
		}
		public bool ServicesSupportInputControl
		{
			get
			{
				// Comparing against the flag itself means that service's bit must be set; other
				// bits in the mask don't affect the result.
				return (this.HostServiesAllowed & HostServicesEnabled.Input) == HostServicesEnabled.Input;
			}
		}
		public bool ServicesEnabledInputControl
		{
			get
			{
				// For example, if Value has Input but HostServiesAllowed lacks it, this returns
				// false and the display shows No.
				return this.ServicesSupportInputControl && (this.Value & HostServicesEnabled.Input) == HostServicesEnabled.Input;
			}
		}
		public string ServicesEnabledInputControlDisplay
		{
			get
			{
				// The display depends only on the Enabled result, so an unsupported service also
				// shows No.
				if (!this.ServicesEnabledInputControl)
				{
					return Localize.LocalizeString("IDS_NO", this.BrowserLocale);
				}
				return Localize.LocalizeString("IDS_YES", this.BrowserLocale);
			}
		}
		public bool ServicesSupportFileTransfer
		{
			get
			{
				return (this.HostServiesAllowed & HostServicesEnabled.FileTransfer) == HostServicesEnabled.FileTransfer;
			}
		}
		public bool ServicesEnabledFileTransfer
		{
			get
			{
				// Requires the FileTransfer bit in both the allowed mask and Value.
				return this.ServicesSupportFileTransfer && (this.Value & HostServicesEnabled.FileTransfer) == HostServicesEnabled.FileTransfer;
			}
		}
		public string ServicesEnabledFileTransferDisplay
		{
			get
			{
				if (!this.ServicesEnabledFileTransfer)
				{
					return Localize.LocalizeString("IDS_NO", this.BrowserLocale);
				}
				return Localize.LocalizeString("IDS_YES", this.BrowserLocale);
			}
		}
		public bool ServicesSupportRemotePrinting
		{
			get
			{
				return (this.HostServiesAllowed & HostServicesEnabled.RemotePrinting) == HostServicesEnabled.RemotePrinting;
			}
		}
		public bool ServicesEnabledRemotePrinting
		{
			get
			{
				// Requires the RemotePrinting bit in both masks, checked through
				// ServicesSupportRemotePrinting first.
				return this.ServicesSupportRemotePrinting && (this.Value & HostServicesEnabled.RemotePrinting) == HostServicesEnabled.RemotePrinting;
			}
		}
		public string ServicesEnabledRemotePrintingDisplay
		{
			get
			{
				if (!this.ServicesEnabledRemotePrinting)
				{
					return Localize.LocalizeString("IDS_NO", this.BrowserLocale);
				}
				return Localize.LocalizeString("IDS_YES", this.BrowserLocale);
			}
		}
		public bool ServicesSupportClipboardTransfer
		{
			get
			{
				return (this.HostServiesAllowed & HostServicesEnabled.Clipboard) == HostServicesEnabled.Clipboard;
			}
		}
		public bool ServicesEnabledClipboardTransfer
		{
			get
			{
				// Requires the Clipboard bit in both the allowed mask and Value.
				return this.ServicesSupportClipboardTransfer && (this.Value & HostServicesEnabled.Clipboard) == HostServicesEnabled.Clipboard;
			}
		}
		public string ServicesEnabledClipboardTransferDisplay
		{
			get
			{
				if (!this.ServicesEnabledClipboardTransfer)
				{
					return Localize.LocalizeString("IDS_NO", this.BrowserLocale);
				}
				return Localize.LocalizeString("IDS_YES", this.BrowserLocale);
			}
		}
		public bool ServicesSupportChat
		{
			get
			{
				return (this.HostServiesAllowed & HostServicesEnabled.Chat) == HostServicesEnabled.Chat;
			}
		}
		public bool ServicesEnabledChat
		{
			get
			{
				// Requires the Chat bit in both the allowed mask and Value.
				return this.ServicesSupportChat && (this.Value & HostServicesEnabled.Chat) == HostServicesEnabled.Chat;
			}
		}
		public string ServicesEnabledChatDisplay
		{
			get
			{
				if (!this.ServicesEnabledChat)
				{
					return Localize.LocalizeString("IDS_NO", this.BrowserLocale);
				}
				return Localize.LocalizeString("IDS_YES", this.BrowserLocale);
			}
		}
		public bool ServicesSupportRemoteManagement
		{
			get
			{
				return (this.HostServiesAllowed & HostServicesEnabled.RemoteManagement) == HostServicesEnabled.RemoteManagement;
			}
		}
		public bool ServicesEnabledRemoteManagement
		{
			get
			{
				// Requires the RemoteManagement bit in both the allowed mask and Value.
				return this.ServicesSupportRemoteManagement && (this.Value & HostServicesEnabled.RemoteManagement) == HostServicesEnabled.RemoteManagement;
			}
		}
		public string ServicesEnabledRemoteManagementDisplay
		{
			get
			{
				if (!this.ServicesEnabledRemoteManagement)
				{
					return Localize.LocalizeString("IDS_NO", this.BrowserLocale);
				}
				return Localize.LocalizeString("IDS_YES", this.BrowserLocale);
			}
		}
	}
}
