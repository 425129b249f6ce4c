/*
 * Holds one diagnostic entry as a string key and value paired with a timestamp.
 */
using Proxy.Entity.Common;
using System;

namespace Proxy.Entity.Web
{
	public class DiagnoticsItem : ProxyWebBase
	{
		public string Key
		{
			get;
			set;
		}
		public DateTime Timestamp
		{
			get;
			set;
		}
		public string Value
		{
			get;
			set;
		}
	}
}
