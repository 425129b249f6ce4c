namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class that encapsulates action descriptor
    /// </summary>
    public class TriggerActionDescriptor : ProxyWebBase
    {
        /// <summary>
        /// Name of the action
        /// </summary>
        public string RuleActionName;

        /// <summary>
        /// Database rule action name
        /// </summary>
        public string DatabaseRuleActionName;

        /// <summary>
        /// Action name displayed
        /// </summary>
        public string RuleActionDisplay;

        /// <summary>
        /// Trigger action params
        /// </summary>
        public TriggerParamDescriptorCollection TriggerActionParamsList;
    }
}
