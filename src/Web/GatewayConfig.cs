/*
 * Models one gateway connection entry for the web layer. It holds raw settings and status values
 * set by callers, and derives display strings from them on every read. Several display properties
 * parse GatewayProtocol, which holds either a bare protocol name or a protocol and a port joined
 * by '|'. Status, timestamps and the certificate error feed the icon choice in ObjectImage and the
 * name/value list that PropertyItems rebuilds on each access. The move-up and move-down flags
 * depend on whoever fills the collection keeping GatewayOrdinal and TotalConfigItems in step.
 */
using Proxy.Common.Enums;
using static Proxy.Common.Resources.LocalizeManager;
using Proxy.Common.Utils;
using Proxy.Entity.Common;
using System;
using System.Globalization;
using System.Linq;

namespace Proxy.Entity.Web
{
	public class GatewayConfig : ProxyWebBase
	{
		public bool IsHODTemplate
		{
			get;
			set;
		}
		public bool SupportNoUDP
		{
			get;
			set;
		}
		public bool SupportTLSSecurityModel
		{
			get;
			set;
		}
		public bool IsTSTemplateMode
		{
			get;
			set;
		}
		public int Transience
		{
			get;
			set;
		}
		public string DateTimeFormat
		{
			get;
			set;
		}
		public string TimeFormat
		{
			get;
			set;
		}
		public string GatewayDisplayName
		{
			get;
			set;
		}
		public string GatewayKey
		{
			get;
			set;
		}
		public string GatewayNetworkAddress
		{
			get;
			set;
		}
		public string GatewayNetworkAddressDisplay
		{
			get
			{
				// Template mode suppresses the address suffix; otherwise an address of "host1"
				// yields " at host1".
				if (!this.IsTSTemplateMode)
				{
					return " at " + this.GatewayNetworkAddress;
				}
				return string.Empty;
			}
		}
		public string GatewayProtocol
		{
			get;
			set;
		}
		public string GatewayProtocolDropDown
		{
			get
			{
				// GatewayProtocol must be non-null here. Only the part before '|' is considered,
				// and UDP maps to "IP": "UDP|1234" gives "IP", "TCP|443" gives "TCP", and a plain
				// "UDP" gives "IP".
				if (this.GatewayProtocol.Contains('|'))
				{
					if (!this.GatewayProtocol.Split(new char[]
					{
						'|'
					})[0].Equals("UDP"))
					{
						return this.GatewayProtocol.Split(new char[]
						{
							'|'
						})[0];
					}
					return "IP";
				}
				else
				{
					if (!this.GatewayProtocol.Equals("UDP"))
					{
						return this.GatewayProtocol;
					}
					return "IP";
				}
			}
		}
		public string GatewayProtocolDisplay
		{
			get
			{
				if (this.GatewayProtocol.Contains('|'))
				{
					// Replacement order matters: "IP" is expanded first, so the later "TCP" pass
					// does not produce an "IP" that would be rewritten again. "TCP|443" becomes
					// "TCP/IP on 443", and "IP" becomes "UDP/IP".
					return this.GatewayProtocol.Replace("IP", "UDP/IP").Replace("TCP", "TCP/IP").Replace("|", " on ");
				}
				return this.GatewayProtocol.Replace("IP", "UDP/IP").Replace("TCP", "TCP/IP");
			}
		}
		public string Protocol
		{
			get
			{
				// Same expansion as GatewayProtocolDisplay, but the port is dropped: "TCP|443"
				// gives "TCP/IP".
				if (this.GatewayProtocol.Contains('|'))
				{
					return this.GatewayProtocol.Split(new char[]
					{
						'|'
					})[0].Replace("IP", "UDP/IP").Replace("TCP", "TCP/IP");
				}
				return this.GatewayProtocol.Replace("IP", "UDP/IP").Replace("TCP", "TCP/IP");
			}
		}
		public string Port
		{
			get
			{
				// Unlike the other protocol properties, this one tolerates null or empty input and
				// returns an empty string. With no '|' it returns "Standard"; otherwise it returns
				// the text after the first '|', so "SSL|8443" gives "8443".
				if (!string.IsNullOrEmpty(this.GatewayProtocol))
				{
					if (!this.GatewayProtocol.Contains('|'))
					{
						return "Standard";
					}
					return this.GatewayProtocol.Split(new char[]
					{
						'|'
					})[1];
				}
				else
				{
					return string.Empty;
				}
			}
		}
		public string SSLDispLink
		{
			get
			{
				// Returns the "nodisplay" marker unless the protocol starts with SSL or WSS.
				if (!this.ProtocolIsSSL && !this.ProtocolIsWSS)
				{
					return "nodisplay";
				}
				return string.Empty;
			}
		}
		public string GatewayStationSpecifier
		{
			get;
			set;
		}
		public string GatewayAuthenticatedIdentity
		{
			get;
			set;
		}
		public ProxyCertError ProxyCertError
		{
			get;
			set;
		}
		public GatewayConfigControlMode GatewayControlMode
		{
			get;
			set;
		}
		public string GatewayGUID
		{
			get;
			set;
		}
		public int GatewayIsConnectionActive
		{
			get;
			set;
		}
		public int GatewayIsControlConnection
		{
			get;
			set;
		}
		public int GatewayIsDuplicate
		{
			get;
			set;
		}
		public int GatewayStatusReportingProtocol
		{
			get;
			set;
		}
		public int? GatewayWasControlConnection
		{
			get;
			set;
		}
		public DateTime? GatewayLastConnect
		{
			get;
			set;
		}
		public string GatewayLastConnectDisplay
		{
			get
			{
				// Dates in year 1901 or earlier are rendered with TimeFormat alone; later dates go
				// through ProxyUtils with DateTimeFormat.
				if (!this.GatewayLastConnect.HasValue)
				{
					return string.Empty;
				}
				if (this.GatewayLastConnect.Value.Year > 1901)
				{
					return ProxyUtils.ToDateTimeString(this.GatewayLastConnect.Value, this.DateTimeFormat);
				}
				return this.GatewayLastConnect.Value.ToString(this.TimeFormat);
			}
		}
		public int GatewayLastStatus
		{
			get;
			set;
		}
		public string GatewayLastStatusDisplay
		{
			get
			{
				if (!this.IsTSTemplateMode)
				{
					// Uses lowercase hex without padding, so status 255 gives "(0xff)"; a negative
					// code prints as its 32-bit two's-complement form.
					return "(0x" + this.GatewayLastStatus.ToString("x") + ")";
				}
				return string.Empty;
			}
		}
		public string GatewayLastStatusStr
		{
			get;
			set;
		}
		public bool IsProxySSLError
		{
			get
			{
				// Each 8-digit hex bound parses to a negative int, and both bounds of a range
				// share that sign, so the ordered comparisons hold. Each range includes its lower
				// bound and excludes its upper bound.
				return (this.GatewayLastStatus >= int.Parse("C004C02D", NumberStyles.HexNumber) && this.GatewayLastStatus < int.Parse("C004C040", NumberStyles.HexNumber)) || (this.GatewayLastStatus >= int.Parse("800B0001", NumberStyles.HexNumber) && this.GatewayLastStatus < int.Parse("800B0114", NumberStyles.HexNumber));
			}
		}
		public DateTime? GatewayLastUpdate
		{
			get;
			set;
		}
		public bool ProtocolIsSSL
		{
			get
			{
				// The prefix match is case-sensitive and needs a non-null GatewayProtocol;
				// "SSL|443" counts as SSL.
				return this.GatewayProtocol.StartsWith("SSL");
			}
		}
		public bool ProtocolIsWSS
		{
			get
			{
				return this.GatewayProtocol.StartsWith("WSS");
			}
		}
		public bool GatewayConfigsEditable
		{
			get;
			set;
		}
		public bool DisplayMoveUp
		{
			get
			{
				// GatewayOrdinal is zero-based. With TotalConfigItems 3, ordinal 0 can only move
				// down and ordinal 2 can only move up; both flags are false when configs aren't
				// editable.
				return this.GatewayOrdinal > 0 && this.GatewayConfigsEditable;
			}
		}
		public bool DisplayMoveDown
		{
			get
			{
				return this.GatewayOrdinal < this.TotalConfigItems - 1 && this.GatewayConfigsEditable;
			}
		}
		public string GatewayLastUpdateDisplay
		{
			get
			{
				// Follows the same year-1901 formatting rule as GatewayLastConnectDisplay.
				if (!this.GatewayLastUpdate.HasValue)
				{
					return string.Empty;
				}
				if (this.GatewayLastUpdate.Value.Year > 1901)
				{
					return ProxyUtils.ToDateTimeString(this.GatewayLastUpdate.Value, this.DateTimeFormat);
				}
				return this.GatewayLastUpdate.Value.ToString(this.TimeFormat);
			}
		}
		public int GatewayOrdinal
		{
			get;
			set;
		}
		public GatewayConfigSecurityModel GatewaySecurityModel
		{
			get;
			set;
		}
		public string GatewaySharedSecret
		{
			get;
			set;
		}
		public DataState DataState
		{
			get;
			set;
		}
		public DataState PreCancelDataState
		{
			get;
			set;
		}
		public int TotalConfigItems
		{
			get;
			set;
		}
		public bool EnableApply
		{
			get;
			set;
		}
		public bool IsAdvancedMode
		{
			get;
			set;
		}
		public string ObjectImage
		{
			get
			{
				// Checks run in priority order: template mode first, then a status inside the
				// IsProxySSLError ranges. Next comes any nonzero status, which shows warning if
				// DataState differs from Unmodified and question otherwise. Last, a zero status is
				// split by whether this is a control connection.
				if (this.IsTSTemplateMode)
				{
					return "gwy template";
				}
				if (this.IsProxySSLError)
				{
					return "gwy shield";
				}
				if (this.GatewayLastStatus != 0)
				{
					if (this.DataState != DataState.Unmodified)
					{
						return "gwy warning";
					}
					return "gwy question";
				}
				else
				{
					if (this.GatewayIsControlConnection != 0)
					{
						return "gwy green";
					}
					return "gwy yellow";
				}
			}
		}
		public ProxyNamedValueCollection PropertyItems
		{
			get
			{
				// Builds a fresh collection on every read, so current field values are always
				// reflected and edits to a returned collection don't carry into later reads.
				return this.GeneratePropertyItems();
			}
		}
		/// <summary>
		/// Adds the fixed rows in a set order, then three conditional groups: a recorded
		/// reverse-connection flag, the masked secret in advanced mode, and certificate details
		/// when a certificate error is present.
		/// </summary>
		private ProxyNamedValueCollection GeneratePropertyItems()
		{
			ProxyNamedValueCollection proxyNamedValueCollection = new ProxyNamedValueCollection();
			proxyNamedValueCollection.Add(new ProxyNamedValue("Key", this.GatewayKey));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Display name", this.GatewayDisplayName));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Network address", this.GatewayNetworkAddress));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Control mode", this.GatewayControlModeText()));
			proxyNamedValueCollection.Add(new ProxyNamedValue("GUID", this.GatewayGUID));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Authenticated as", this.GatewayAuthenticatedIdentity));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Last status attempt", this.GatewayLastUpdateDisplay));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Last status connect", this.GatewayLastConnectDisplay));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Last status", "0x" + this.GatewayLastStatus.ToString("x")));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Security model", this.GatewaySecurityModelText()));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Active", (this.GatewayIsConnectionActive == 0) ? "No" : "Yes"));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Is control", (this.GatewayIsControlConnection == 0) ? "No" : "Yes"));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Duplicate", (this.GatewayIsDuplicate == 0) ? "No" : "Yes"));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Ordinal", this.GatewayOrdinal.ToString()));
			proxyNamedValueCollection.Add(new ProxyNamedValue("Status Reporting Protocol", this.GatewayStatusReportingProtocol.ToString()));
			if (this.GatewayWasControlConnection.HasValue)
			{
				// Inside the HasValue guard the condition reduces to Value != 0, so any nonzero
				// value shows "Yes".
				proxyNamedValueCollection.Add(new ProxyNamedValue("Was Reverse Connection", (!(this.GatewayWasControlConnection.GetValueOrDefault() == 0) || !this.GatewayWasControlConnection.HasValue) ? "Yes" : "No"));
			}
			if (this.IsAdvancedMode)
			{
				// The first eight characters become eight asterisks and any remainder is shown:
				// "abcdefghij" gives "********ij". A secret of eight or fewer characters gives
				// only the asterisks.
				proxyNamedValueCollection.Add(new ProxyNamedValue("Shared secret", string.IsNullOrEmpty(this.GatewaySharedSecret) ? string.Empty : ("********" + this.GatewaySharedSecret.Substring(Math.Min(8, this.GatewaySharedSecret.Length)))));
			}
			if (this.ProxyCertError != null)
			{
				proxyNamedValueCollection.Add(new ProxyNamedValue("Certificate name", this.ProxyCertError.CertName));
				proxyNamedValueCollection.Add(new ProxyNamedValue("Certificate error", "0x" + this.ProxyCertError.CertErrorCode.ToString("x")));
				// The certificate action row is only added for SSL or WSS protocols.
				if (this.ProtocolIsSSL || this.ProtocolIsWSS)
				{
					proxyNamedValueCollection.Add(new ProxyNamedValue("Certificate action", this.ProxyCertError.CertActionDisplay));
				}
			}
			return proxyNamedValueCollection;
		}
		private string GatewaySecurityModelText()
		{
			// Unlisted enum values fall through to a message carrying the numeric value, so 7
			// gives "Unrecognized Model (7)".
			switch (this.GatewaySecurityModel)
			{
			case GatewayConfigSecurityModel.Original:
				return "Original model, or will negotiate with Gateway";
			case GatewayConfigSecurityModel.SharedSecret:
				return "Shared secret password";
			case GatewayConfigSecurityModel.Windows:
				return "Windows authentication (when available)";
			case GatewayConfigSecurityModel.RequireWindows:
				return "Require Windows authentication always";
			case GatewayConfigSecurityModel.TLSValidation:
				return "Validate Gateway TLS Certificate";
			}
			return string.Format("Unrecognized Model ({0})", (int)this.GatewaySecurityModel);
		}
		private string GatewayControlModeText()
		{
			// Unknown control modes yield an empty string rather than an error text.
			switch (this.GatewayControlMode)
			{
			case GatewayConfigControlMode.Automatic:
				return "Automatically determine if reverse connection is necessary";
			case GatewayConfigControlMode.Never:
				return "Never keep reverse connection to this Gateway server";
			case GatewayConfigControlMode.Always:
				return "Always keep reverse connection to this Gateway server";
			default:
				return string.Empty;
			}
		}
	}
}
