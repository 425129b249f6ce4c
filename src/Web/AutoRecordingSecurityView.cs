/*
 * Security view row that adds display text for automatic-recording rights.
 */
using System;

namespace Proxy.Entity.Web
{
	public class AutoRecordingSecurityView : ProxySecurityView
	{
		#region Properties

		public String AutoRecordingRightsDisplay
		{
			get;
			set;
		}

		#endregion Properties
	}
}
