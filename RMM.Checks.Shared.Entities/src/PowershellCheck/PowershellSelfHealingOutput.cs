/*
 * Self-healing result with its own Message, the script's output and its exit code. It does not
 * derive from BaseCheckOutput.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PowershellCheck
{
    [DataContract]
    public class PowershellSelfHealingOutput
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string Output { get; set; }

        [DataMember]
        public int ExitCode { get; set; }
    }
}
