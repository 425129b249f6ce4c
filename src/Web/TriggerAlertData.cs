/*
 * Bundles one trigger rule with the parameter and action descriptor lists, wizard step state and
 * labels that a rule-editing page needs. Most members are plain fields the caller fills. The
 * computed properties read TriggerRule on every access, so TriggerRule, and for the action getters
 * its TriggerActionParams, must be set before they are read or they throw. Each email and
 * recording getter looks up one action parameter by exact name with FirstOrDefault, so only the
 * first match counts, and a missing one yields an empty string or 0.
 */
using System;
using System.Linq;
using Proxy.Entity.Security;
using Proxy.Common.Enums;

namespace Proxy.Entity.Web
{
    /// <summary>
    /// Class that encapsulates transparent layering entity for the web
    /// </summary>
    public class TriggerAlertData : ProxyWebBase
    {
        /// <summary>
        /// Trigger rule object
        /// </summary>
        public TriggerRule TriggerRule;

        /// <summary>
        /// Trigger rule summary
        /// </summary>
        public string TriggerRuleSummary;

        /// <summary>
        /// Parmeter list
        /// </summary>
        public TriggerParamDescriptorCollection TriggerParamList;

        /// <summary>
        /// Extra param list
        /// </summary>
        public TriggerParamDescriptorCollection TriggerParamExList;

        /// <summary>
        /// Action list
        /// </summary>
        public TriggerActionDescriptorCollection TriggerActionList;

        /// <summary>
        /// Event flag is added
        /// </summary>
        public Boolean EventFlagAdded;

        /// <summary>
        /// Event flag is deleted
        /// </summary>
        public Boolean EventFlagDeleted;

        /// <summary>
        /// Event flag is modified
        /// </summary>
        public Boolean EventFlagModified;

        /// <summary>
        /// Modified proerty flags display
        /// </summary>
        public PropertyFlags ModifiedPropertyFlags;

        /// <summary>
        /// Display for the rule
        /// </summary>
        public string RuleTypeSelection;

        /// <summary>
        /// Display for the action
        /// </summary>
        public string ActionTypeSelection;

        /// <summary>
        /// Selected parameter replacement
        /// </summary>
        public string ParameterReplacement;

        /// <summary>
        /// Property changed flag
        /// </summary>
        public string PropertyChangedFlag;

        /// <summary>
        /// Step number of the trigger creation process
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
        /// Flag to control the event delete form item is displayed
        /// </summary>
        public string EventFlagDeletedDisplay
        {
            get
            {
                // Returns the marker "nodisplay" only when RuleType is exactly 28, and an empty
                // string for every other type; a null TriggerRule throws NullReferenceException.
                if (TriggerRule.RuleType != 28)
                    return String.Empty;
                else
                    return "nodisplay";
            }
        }

        /// <summary>
        /// Flag to control the event modified form item is displayed
        /// </summary>
        public string EventFlagModifiedDisplay
        {
            get
            {
                // Uses the same check as EventFlagDeletedDisplay, so the two display flags always
                // agree for a given RuleType.
                if (TriggerRule.RuleType != 28)
                    return String.Empty;
                else
                    return "nodisplay";
            }
        }

        /// <summary>
        /// Email to address for the rule
        /// </summary>
        public string EmailToLabel;

        /// <summary>
        /// Email to address for the rule
        /// </summary>
        public string EmailTo
        {
            get
            {
                // FirstOrDefault throws ArgumentNullException if TriggerActionParams is null, and
                // the lambda throws if a parameter scanned before a match has a null ParamName;
                // String.Equals here is ordinal and case-sensitive, so "To" would not match.
                TriggerParam param = TriggerRule.TriggerActionParams.FirstOrDefault(e => e.ParamName.Equals("to"));

                // With duplicate "to" entries only the first in list order is returned; a match
                // whose ParamValue is null returns null, not an empty string.
                if (param != null)
                    return param.ParamValue;
                else
                    return String.Empty;
            }
        }

        /// <summary>
        /// Email subject of alert
        /// </summary>
        public string EmailSubjectLabel;

        /// <summary>
        /// Email subject of alert
        /// </summary>
        public string EmailSubject
        {
            get
            {
                // Same lookup and null rules as EmailTo, keyed on "subject".
                TriggerParam param = TriggerRule.TriggerActionParams.FirstOrDefault(e => e.ParamName.Equals("subject"));

                if (param != null)
                    return param.ParamValue;
                else
                    return String.Empty;
            }
        }

        /// <summary>
        /// Email body of alert
        /// </summary>
        public string EmailBodyLabel;

        /// <summary>
        /// Email body of alert
        /// </summary>
        public string EmailBody
        {
            get
            {
                // Same lookup and null rules as EmailTo, keyed on "body".
                TriggerParam param = TriggerRule.TriggerActionParams.FirstOrDefault(e => e.ParamName.Equals("body"));

                if (param != null)
                    return param.ParamValue;
                else
                    return String.Empty;
            }
        }

        /// <summary>
        /// Recording duration label.
        /// </summary>
        public string RecDurationLabel;

        /// <summary>
        /// Recording duration.
        /// </summary>
        public int RecordingDuration
        {
            get
            {
                int duration = 0;

                TriggerParam param = TriggerRule.TriggerActionParams.FirstOrDefault(e => e.ParamName.Equals("duration"));

                // TryParse rejects a missing, empty or non-integer value, including one beyond int
                // range, and the getter then returns 0. Integer division truncates toward zero:
                // "150" gives 2, "59" gives 0 and "-90" gives -1.
                if (param != null && int.TryParse(param.ParamValue, out duration))
                {
                    // Seconds to minutes
                    return duration / 60;
                }
                // Reached when the parameter is absent or unparsable, which gives the same 0 as a
                // stored duration under 60 seconds.
                return 0;
            }
        }


        /// <summary>
        /// Recording host label.
        /// </summary>
        public string RecHostLabel;

        /// <summary>
        /// Recording host.
        /// </summary>
        public string RecordingHost
        {
            get
            {
                // Keyed on "host". The fallback return sits after the if rather than in an else,
                // but the result matches the email getters.
                TriggerParam param = TriggerRule.TriggerActionParams.FirstOrDefault(e => e.ParamName.Equals("host"));

                if (param != null)
                    return param.ParamValue;

                return String.Empty;
            }
        }

        /// <summary>
        /// Extension tag label.
        /// </summary>
        public string RecExtnTagLabel;

        /// <summary>
        /// Extension tag.
        /// </summary>
        public string ExtnTag
        {
            get
            {
                // The key is the all-lowercase "extensiontag", so a parameter stored as
                // "ExtensionTag" falls through to the empty string.
                TriggerParam param = TriggerRule.TriggerActionParams.FirstOrDefault(e => e.ParamName.Equals("extensiontag"));

                if (param != null)
                    return param.ParamValue;

                return String.Empty;
            }
        }
    }
}
