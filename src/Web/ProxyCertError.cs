/*
 * Holds a gateway certificate problem and turns its error code and chosen action into localized
 * strings for Locale. The hex code C004C02D drives the class marker, the first two text lines and
 * the explanation. C004C02E gets its own explanation, and any other nonzero code falls back to
 * generic error text.
 */
using static Proxy.Common.Resources.LocalizeManager;
using System.Globalization;

namespace Proxy.Entity.Web
{
	public class ProxyCertError
	{
		public string GatewayKey
		{
			get;
			set;
		}
		public string GatewayName
		{
			get;
			set;
		}
		public string CertificateClass
		{
			get
			{
				if (this.CertErrorCode != int.Parse("C004C02D", NumberStyles.HexNumber))
				{
					return string.Empty;
				}
				return "nodisplay";
			}
		}
		public string TextOne
		{
			get
			{
				// Zero is checked first and reads as no error. C004C02D gets its own key, and
				// every other code gets the generic error-state key.
				if (this.CertErrorCode == 0)
				{
					return Localize.LocalizeString("IDS_CERT_NO_ERROR", this.Locale);
				}
				if (this.CertErrorCode == int.Parse("C004C02D", NumberStyles.HexNumber))
				{
					return Localize.LocalizeString("IDC_GWY_NO_CERTIFICATE", this.Locale);
				}
				return Localize.LocalizeString("IDC_STATIC_ERROR_STATE", this.Locale);
			}
		}
		public string TextTwo
		{
			get
			{
				if (this.CertErrorCode != int.Parse("C004C02D", NumberStyles.HexNumber))
				{
					return string.Empty;
				}
				return Localize.LocalizeString("IDC_GWY_IDENTITY_NOTVERIFIED", this.Locale);
			}
		}
		public string TextThree
		{
			get
			{
				// The localized pattern receives GatewayName as its single format argument.
				return string.Format(Localize.LocalizeString("IDC_GWY_CONNECT_NAME", this.Locale), this.GatewayName);
			}
		}
		public string ErrorExplanation
		{
			get
			{
				// For any other code, the text embeds the code as lowercase hex together with
				// CertErrorDescription; code 255 passes "0xff".
				if (this.CertErrorCode != int.Parse("C004C02E", NumberStyles.HexNumber))
				{
					if (this.CertErrorCode != int.Parse("C004C02D", NumberStyles.HexNumber))
					{
						return string.Format(Localize.LocalizeString("IDERR_CERTIFICATE_EVAL", this.Locale), "0x" + this.CertErrorCode.ToString("x"), this.CertErrorDescription);
					}
					return string.Empty;
				}
				else
				{
					return Localize.LocalizeString("IDS_CN_NO_MATCH", this.Locale);
				}
			}
		}
		public string Locale
		{
			get;
			set;
		}
		public string CertName
		{
			get;
			set;
		}
		public byte[] CertThumbprint
		{
			get;
			set;
		}
		public byte[] CertData
		{
			get;
			set;
		}
		public int Encoding
		{
			get;
			set;
		}
		public int CertErrorCode
		{
			get;
			set;
		}
		public string CertErrorDescription
		{
			get;
			set;
		}
		public int CertAction
		{
			get;
			set;
		}
		public GatewayStats CertificateData
		{
			get;
			set;
		}
		public string CertActionDisplay
		{
			get
			{
				int certAction = this.CertAction;
				// Only 0, 1 and 2 map to the reject, accept-this and accept-any texts; any other
				// value yields an empty string.
				switch (certAction)
				{
				case 0:
					return Localize.LocalizeString("IDS_PROP_CERT_ACTION_REJECT", this.Locale);
				case 1:
					return Localize.LocalizeString("IDS_PROP_CERT_ACTION_ACCEPT_THIS", this.Locale);
				case 2:
					return Localize.LocalizeString("IDS_PROP_CERT_ACTION_ACCEPT_ANY", this.Locale);
				default:
					return string.Empty;
				}
			}
		}
	}
}
