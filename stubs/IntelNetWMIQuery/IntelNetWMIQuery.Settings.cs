// Stand-in for IntelNetWMIQuery (see IntelNetWMIQuery.cs): validating a changed adapter or team
// setting as the driver would. A setting keeps its limits in the machine's file: an enum its
// PossibleValues, a number its min, max and step, a string the Pattern it must match; Writable
// false refuses any change, RebootRequired true asks for a restart.
using Microsoft.Management.Infrastructure;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Intel.PROSet.CommonInterface
{
    public partial class IntelNetWMIQuery
    {
        private const uint MessageStop = 1;

        private const uint MessageYesNoQuestion = 2 | 4;

        private const uint RebootMessage = 872415240;

        public CimMethodResult ValidateAdapterSetting(CimInstance setting, bool ignoreWarnings, bool validateOnly) => ValidateSetting(setting);

        public CimMethodResult ValidateTeamSetting(CimInstance setting, bool ignoreWarnings, bool validateOnly) => ValidateSetting(setting);

        /// <summary>
        /// A refusal is a stop message; a setting that takes effect after a restart gives a yes/no
        /// question with the restart message's code.
        /// </summary>
        private CimMethodResult ValidateSetting(CimInstance setting)
        {
            var stored = GetUpdatedObject(setting);
            object value = setting.CimInstanceProperties["RegistryValue"].Value;
            string name = (string)stored.CimInstanceProperties["DisplayName"].Value;
            string refusal = null;
            if(!(bool)stored.CimInstanceProperties["Writable"].Value)
                refusal = $"{name} can't be changed on this adapter.";
            else if(stored.CimInstanceProperties["PossibleValues"]?.Value is long[] choices && !choices.Contains(System.Convert.ToInt64(value)))
                refusal = $"{value} is not one of the values of {name}.";
            else if(stored.CimInstanceProperties["min"]?.Value is long min && stored.CimInstanceProperties["max"]?.Value is long max)
            {
                long number = System.Convert.ToInt64(value);
                long step = Math.Max(1, (long)(stored.CimInstanceProperties["step"]?.Value ?? 1L));
                if(number < min || number > max || (number - min) % step != 0)
                    refusal = $"{name} takes a value from {min} to {max} in steps of {step}.";
            }
            else if(stored.CimInstanceProperties["Pattern"]?.Value is string pattern && !Regex.IsMatch(value?.ToString() ?? "", pattern))
                refusal = $"\"{value}\" is not a valid value of {name}.";

            return Result(refusal, true.Equals(stored.CimInstanceProperties["RebootRequired"]?.Value)
                ? Message(MessageYesNoQuestion, RebootMessage, $"The new value of {name} takes effect after the computer restarts. Change it?")
                : null);
        }

        /// <summary>
        /// A refusal as a stop message, or else the question if there is one.
        /// </summary>
        private static CimMethodResult Result(string refusal, CimInstance question = null)
        {
            var result = new CimMethodResult(0u);
            result.OutParameters.Add(CimMethodParameter.Create("WarningMessages",
                refusal != null ? new[] { Message(MessageStop, 0, refusal) } : question != null ? new[] { question } : new CimInstance[0], CimFlags.None));
            return result;
        }

        private static CimInstance Message(uint type, uint code, string text)
        {
            var message = new CimInstance("IANet_Message");
            Add(message, "MessageType", type);
            Add(message, "ErrorCode", code);
            Add(message, "MessageText", text);
            return message;
        }
    }
}
