/*
 * Plain model holding a group's name, its parent's name and display text for its group, session
 * and host rights.
 */
namespace Proxy.Entity.Web
{
	public class GroupPermissionModel
	{
		#region Properties

		public string GroupName
		{
			get;
			set;
		}

		public string GroupRightsDisplay
		{
			get;
			set;
		}

		public string SessionRightsDisplay
		{
			get;
			set;
		}

		public string HostRightsDisplay
		{
			get;
			set;
		}

		public string ParentName
		{
			get;
			set;
		}

		#endregion Properties
	}
}
