/*
 * Input for a PowerShell check. It carries the script text, three exit codes that stand for
 * success, warning and error, named input parameters passed to the script, and return parameters
 * that name values to read back. Input and return parameters can each carry an optional
 * AssetManagementCustomCategoryColumnI3D.
 */
using RMM.Checks.Shared.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PowershellCheck
{
    [DataContract]
    public class PowershellCheckInput
    {
        [DataMember]
        public string Script { get; set; }

        [DataMember]
        public int ExitCodeSuccess { get; set; }

        [DataMember]
        public int ExitCodeWarning { get; set; }

        [DataMember]
        public int ExitCodeError { get; set; }

        /// <summary>
        /// Each entry pairs a display name with the script parameter name it fills.
        /// </summary>
        [DataMember]
        public List<PowershellCheckInputParameter> Parameters { get; set; }

        [DataMember]
        public List<PowershellCheckReturnParameter> ReturnParameters { get; set; }

        [DataMember]
        public int? MonScriptI3D { get; set; }

        [DataMember]
        public bool CompatibilityMode { get; set; }
    }

    [DataContract]
    public class PowershellCheckInputParameter
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string ParameterName { get; set; }

        [DataMember]
        public bool IsRequired { get; set; }

        [DataMember]
        public PowershellCheckInputValueType ValueType { get; set; }

        /// <summary>
        /// The value is kept as a string whatever ValueType says, so typed values travel as text
        /// and must be converted by whoever uses them.
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public int? AssetManagementCustomCategoryColumnI3D { get; set; }
    }

    [DataContract]
    public class PowershellCheckReturnParameter
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string ParameterName { get; set; }

        [DataMember]
        public PowershellCheckReturnValueType ValueType { get; set; }

        [DataMember]
        public int? AssetManagementCustomCategoryColumnI3D { get; set; }
    }

}
