/*
 * Host setting that carries a current and an original user-mode profile, plus a builder for the
 * image-type choice list localized to BrowserLocale.
 */
using static Proxy.Common.Resources.LocalizeManager;

namespace Proxy.Entity.Web
{
	public class HostProfileSettingItem : HostSettingItemBase
	{
		public HostUserModeProfile Value
		{
			get;
			set;
		}
		public HostUserModeProfile OrigValue
		{
			get;
			set;
		}
		public SortListItemCollection ImageTypeItems(bool supportHextile)
		{
			SortListItemCollection sortListItemCollection = new SortListItemCollection();
			// The hextile entry (value "4") comes first and only when supported; the JPEG entry
			// (value "1") is always present.
			if (supportHextile)
			{
				sortListItemCollection.Add(new SortListItem
				{
					Text = Localize.LocalizeString("IDS_IMAGETYPE_HEXTILE", this.BrowserLocale),
					Value = 4.ToString()
				});
			}
			sortListItemCollection.Add(new SortListItem
			{
				Text = Localize.LocalizeString("IDS_IMAGETYPE_JPEG", this.BrowserLocale),
				Value = 1.ToString()
			});
			return sortListItemCollection;
		}
	}
}
