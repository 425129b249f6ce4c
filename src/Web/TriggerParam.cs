using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Entity that encapsulates a parameter of a trigger rule
    /// </summary>
    public class TriggerParam : ProxyWebBase
    {
        /// <summary>
        /// Hold the trigger rule id. This value is related to the Id property of the TriggerRule class
        /// </summary>
        public Guid RuleId;

        /// <summary>
        /// Parameter name
        /// </summary>
        public string ParamName;

        /// <summary>
        /// Value of the parameter
        /// </summary>
        public string ParamValue;

        /// <summary>
        /// Parameter display name
        /// </summary>
        public string ParamDisplayName;

        /// <summary>
        /// Type of the parameter
        /// </summary>
        public TriggerParamType ParamType;

        /// <summary>
        /// Parameter data type
        /// </summary>
        public AlertParamDataType ParamDataType;

        /// <summary>
        /// Data state of the record
        /// </summary>
        public DataState DataState;
    }
}
