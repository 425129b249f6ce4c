using System;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Web entity for trigger param data
    /// </summary>
    public class TriggerParamData : ProxyWebBase
    {
        /// <summary>
        /// Parameter name.
        /// </summary>
        public string ParamName;

        /// <summary>
        /// Parameter display name
        /// </summary>
        public string ParamDisplayName;

        /// <summary>
        /// Type of the parameter
        /// </summary>
        public Proxy.Common.Enums.TriggerParamType ParamType;

        /// <summary>
        /// Parameter data type
        /// </summary>
        public Proxy.Common.Enums.AlertParamDataType ParamDataType;

        /// <summary>
        /// Value of the parameter given from transaction log
        /// </summary>
        public string ParamValue;

        /// <summary>
        /// Hold the trigger rule id. This value is related to the Id property of the TriggerRule class
        /// </summary>
        public Guid RuleId;

        /// <summary>
        /// Actual display for the step in the rule creation 
        /// </summary>
        public string ParamTypeSelection;

        /// <summary>
        /// Denote the step number of the rule creation process
        /// </summary>
        public int StepNumber;

        /// <summary>
        /// Is the current record a new rule or an existing rule?
        /// </summary>
        public bool IsNewRecord;

        /// <summary>
        /// Denote previous parameter of the trigger type
        /// </summary>
        public string Previous;

        /// <summary>
        /// Denote next parameter of the trigger type
        /// </summary>
        public string Next;

        /// <summary>
        /// Denote the name of the next button that is to be displayed in the wizard.
        /// </summary>
        public string NextButtonText;

        /// <summary>
        /// Lower bound of the parameter
        /// </summary>
        public Object LowerBound;

        /// <summary>
        /// Upper bound of the parameter
        /// </summary>
        public Object UpperBound;
    }
}
