/*
 * Parses a domain authority written as a NetBIOS name, optionally followed by a DNS name in
 * parentheses. It returns the raw authority unchanged for both the display name and the search
 * name.
 */
using System;

namespace Proxy.Entity.Web
{
	public class DomainInfo : ProxyWebBase
	{
		#region Fields

		private string _authority;
		private static readonly char[] parens = new char[] { '(', ')' };

		#endregion

		#region Constructors

		public DomainInfo(string authority)
		{
			this._authority = authority;
			// Splitting on both parentheses and dropping empty parts turns NAME (dns.name) into
			// two parts. NAME ( ) gives a blank DNS part, so IsActiveDirectory stays false. An
			// authority made only of parentheses leaves no parts, and components[0] throws.
			string[] components = _authority.Split(parens, StringSplitOptions.RemoveEmptyEntries);

			this.NetBIOSName = components[0].Trim();

			this.DomainDNSName = null;
			if (components.Length > 1)
			{
				this.DomainDNSName = components[1].Trim();
			}
		}

		DomainInfo() { }

		#endregion

		#region Properties

		public string NetBIOSName
		{
			get;
			private set;
		}

		public string DomainDNSName
		{
			get;
			private set;
		}

		public string DomainDisplayName
		{
			get
			{
				return _authority;
			}
		}

		public string DomainSearchName
		{
			get
			{
				return _authority;
			}
		}

		public bool IsActiveDirectory
		{
			get
			{
				return this.DomainDNSName != null && this.DomainDNSName.Length > 0;
			}
		}

		#endregion
	}
}
