using System;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Entity that encapsulates trigger rules.
    /// </summary>
    public class TriggerRule : ProxyWebBase
    {
        /// <summary>
        /// Rule id 
        /// </summary>
        public Guid RuleId;

        /// <summary>
        /// Is trigger rule enabled or not
        /// </summary>
        public bool IsEnabled;

        /// <summary>
        /// Enabled display
        /// </summary>
        public string IsEnabledDisplay;

        /// <summary>
        /// Type of the rule
        /// </summary>
        public int RuleType;

        /// <summary>
        /// Rule type display
        /// </summary>
        public string RuleTypeDisplay;

        /// <summary>
        /// Event flags
        /// </summary>
        public int EventFlags;

        /// <summary>
        /// Event flags display
        /// </summary>
        public string EventFlagsDisplay;

        /// <summary>
        /// Name of the action
        /// </summary>
        public string ActionName;

        /// <summary>
        /// Action name
        /// </summary>
        public string ActionNameDisplay;

        /// <summary>
        /// User can edit or not
        /// </summary>
        public bool EditPermission;

        /// <summary>
        /// Delete permission
        /// </summary>
        public bool DeletePermission;

        /// <summary>
        /// Trigger parameter collection
        /// </summary>
        public TriggerParamCollection TriggerParams;

        /// <summary>
        /// Trigger extra parameter collection
        /// </summary>
        public TriggerParamCollection TriggerExtraParams;

        /// <summary>
        /// Trigger action parameter collection
        /// </summary>
        public TriggerParamCollection TriggerActionParams;
    }
}
