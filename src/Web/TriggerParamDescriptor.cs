using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class that encapsulates trigger parameter descriptor data.
    /// </summary>
    public class TriggerParamDescriptor : ProxyWebBase
    {
        /// <summary>
        /// Parameter name
        /// </summary> 
        public string ParamName;

        /// <summary>
        /// Parameter data type
        /// </summary>
        public AlertParamDataType ParamDataType;

        /// <summary>
        /// Parameter keyword
        /// </summary>
        public string ParamKeyword;

        /// <summary>
        /// Parameter display name
        /// </summary>
        public string ParamDisplayName;

        /// <summary>
        /// Min value
        /// </summary>
        public Object MinValue;

        /// <summary>
        /// Max value
        /// </summary>
        public Object MaxValue;

        /// <summary>
        /// Property changed flag
        /// </summary>
        public uint PropChangedFlag;
    }
}
