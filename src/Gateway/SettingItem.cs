/*
 * A settings row whose Group property builds an HTML fragment for the group's heading. It picks
 * the markup from SettingType, whether EditPermission is set and true, and GroupId. Rows of type 2
 * get a hidden prefix span and at most one button: disconnect for group 0, edit otherwise. Other
 * types get a named anchor, an edit button, an SMTP test button for group 17, and a Top link.
 * Buttons call client-side functions named in the onclick text (LoadSettings,
 * DisconnectConnection, TestSMTPSetting), so those names and argument orders must stay in step
 * with the page script.
 */
using System;
using System.Web;

using Proxy.Common.Enums;
using Proxy.Common.Utils;
using Proxy.Entity.Web;
using Proxy.Entity.Security;

namespace Proxy.Entity.Gateway{
    public class SettingItem : ProxyWebBase{
        #region Public Properties

        /// <summary>
        /// Compared only against 2 in Group; any other value takes the anchor-and-Top layout. It is
        /// also passed back as the third LoadSettings argument.
        /// </summary>
        public int SettingType { get; set; }

        public String Description { get; set; }

        public String SettingValue { get; set; }

        /// <summary>
        /// 0 picks the disconnect button for type 2 rows and 17 adds the SMTP test button for other
        /// types; any other id gets a plain edit button that passes the id to LoadSettings.
        /// </summary>
        public int GroupId { get; set; }

        public string GroupName { get; set; }

        /// <summary>
        /// Written unencoded into the hidden span for type 2 rows and not used by other types.
        /// </summary>
        public string GroupPrefix { get; set; }

        public string Group
        {
            get
            {
                string groupName = ProxyUtils.EncodeString(GroupName);
                // The name goes inside a single-quoted JavaScript argument within an onclick
                // attribute, so it is JavaScript-escaped first and then passed through
                // EncodeString for the attribute context.
                string groupNameScript = ProxyUtils.EncodeString(HttpUtility.JavaScriptStringEncode(GroupName));
                // Used as the edit button's tooltip title, so an empty Text gives an empty title.
                string text = ProxyUtils.EncodeString(Text);
                // Type 2 rows start with a span of class nodisplay holding GroupPrefix; the other
                // layout starts with an anchor named after the encoded group name.
                if (SettingType == 2)
                {
                    // A null EditPermission means no edit or disconnect button at all, while false
                    // still draws one but disabled.
                    if (EditPermission.HasValue)
                    {
                        if (EditPermission.Value == true)
                        {
                            // Group 0 gets a disconnect button with the fixed id disconnectRCbtn
                            // instead of an edit button.
                            if (GroupId == 0)
                            {
                                return "<span class=\"nodisplay\">" + GroupPrefix + "</span>" + groupName + "<div class=\"right\"><a id=\"disconnectRCbtn\" onclick =\"this.blur();DisconnectConnection(this);\" class=\"k-button p-button-icon k-button-icon\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"Disconnect\"><span class=\"k-icon k-i-logout p-icon\"></span></a></div>";
                            }
                            else
                            {
                                // Example: GroupId 5, GroupName "Mail", SettingType 2 renders the
                                // call LoadSettings(5, 'Mail', 2, this).
                                return "<span class=\"nodisplay\">" + GroupPrefix + "</span>" + groupName + "<div class=\"right\"><a onclick=\"this.blur();LoadSettings(" + GroupId + ", '" + groupNameScript + "', " + SettingType + ", this);\" class=\"k-button p-button-icon k-button-icon\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"" + text + "\"><span class=\"k-icon k-i-edit k-i-pencil p-icon\"></span></a></div>";
                            }
                        }
                        else
                        {
                            // Denied rows keep the same buttons, but with class k-state-disabled
                            // and no handler beyond this.blur().
                            if (GroupId == 0)
                            {
                                return "<span class=\"nodisplay\">" + GroupPrefix + "</span>" + groupName + "<div class=\"right\"><a id=\"disconnectRCbtn\" class=\"k-button k-state-disabled p-button-icon k-button-icon\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"Disconnect\"><span class=\"k-icon k-i-logout p-icon\"></span></a></div>";
                            }
                            else
                            {
                                return "<span class=\"nodisplay\">" + GroupPrefix + "</span>" + groupName + "<div class=\"right\"><a onclick=\"this.blur();\" class=\"k-button k-state-disabled p-button-icon k-button-icon\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"" + text + "\"><span class=\"k-icon k-i-edit k-i-pencil p-icon\"></span></a></div>";
                            }
                        }
                    }
                    else
                    {
                        // With no permission value the row is only the hidden prefix and the name,
                        // with no button.
                        return "<span class=\"nodisplay\">" + GroupPrefix + "</span>" + groupName;
                    }
                }
                else
                {
                    // This layout always ends with a Top link (href "#") whatever the permission.
                    if (EditPermission.HasValue)
                    {
                        if (EditPermission.Value == true)
                        {
                            // Only this group, and only when editing is allowed, gets the extra
                            // TestSMTPSetting button between the edit button and Top.
                            if (GroupId == 17)
                            {
                                return "<a name=\"" + groupName + "\"></a>" + groupName + "<div class=\"right\"><a class=\"k-button p-button-icon k-button-icon\" onclick=\"this.blur();LoadSettings(" + GroupId + ", '" + groupNameScript + "', " + SettingType + ", this);\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"" + text + "\"><span class=\"k-icon k-i-edit k-i-pencil p-icon\"></span></a><a class=\"k-button p-button-icon k-button-icon\" onclick=\"this.blur();TestSMTPSetting();\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"Test SMTP Settings\"><span class=\"k-icon k-i-email k-i-envelop k-i-letter p-icon\"></span></a><a onclick=\"this.blur();\" href=\"#\" class=\"k-button p-button-icon k-button-icon\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"Top\"><span class=\"k-icon k-i-arrow-end-up p-iconB\"></span></a></div>";
                            }
                            else
                            {
                                return "<a name=\"" + groupName + "\"></a>" + groupName + "<div class=\"right\"><a class=\"k-button p-button-icon k-button-icon\" onclick=\"this.blur();LoadSettings(" + GroupId + ", '" + groupNameScript + "', " + SettingType + ", this);\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"" + text + "\"><span class=\"k-icon k-i-edit k-i-pencil p-icon\"></span></a><a onclick=\"this.blur();\" href=\"#\" class=\"k-button p-button-icon k-button-icon\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"Top\"><span class=\"k-icon k-i-arrow-end-up p-iconB\"></span></a></div>";
                            }
                        }
                        else
                        {
                            // Both denied branches return identical markup, so group 17 shows no
                            // SMTP test button when editing is not allowed.
                            if (GroupId == 17)
                            {
                                return "<a name=\"" + groupName + "\"></a>" + groupName + "<div class=\"right\"><a onclick=\"this.blur();\" class=\"k-button k-state-disabled p-button-icon k-button-icon\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"" + text + "\"><span class=\"k-icon k-i-edit k-i-pencil p-icon\"></span></a><a onclick=\"this.blur();\" href=\"#\" class=\"k-button p-button-icon k-button-icon\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"Top\"><span class=\"k-icon k-i-arrow-end-up p-iconB\"></span></a></div>";
                            }
                            else
                            {
                                return "<a name=\"" + groupName + "\"></a>" + groupName + "<div class=\"right\"><a onclick=\"this.blur();\" class=\"k-button k-state-disabled p-button-icon k-button-icon\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"" + text + "\"><span class=\"k-icon k-i-edit k-i-pencil p-icon\"></span></a><a onclick=\"this.blur();\" href=\"#\" class=\"k-button p-button-icon k-button-icon\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"Top\"><span class=\"k-icon k-i-arrow-end-up p-iconB\"></span></a></div>";
                            }
                        }
                    }
                    else
                    {
                        // With no permission value the heading has only the anchor, the name and
                        // the Top link.
                        return "<a name=\"" + groupName + "\"></a>" + groupName + "<div class=\"right\"><a onclick=\"this.blur();\" href=\"#\" class=\"k-button p-button-icon k-button-icon\" role=\"button\" aria-disabled=\"false\" data-role=\"button\" title=\"Top\"><span class=\"k-icon k-i-arrow-end-up p-iconB\"></span></a></div>";
                    }
                }
            }
        }

        /// <summary>
        /// Encoded in Group and used as the edit button's title.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Three-state: null hides edit buttons, true enables them, false shows them disabled.
        /// </summary>
        public Boolean? EditPermission { get; set; }
        #endregion
    }
}
