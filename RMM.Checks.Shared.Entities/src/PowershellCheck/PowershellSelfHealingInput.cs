/*
 * Self-healing input for PowerShell: a script to run, plus the exit codes read as success and as
 * error. There is no warning code.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PowershellCheck
{
    [DataContract]
    public class PowershellSelfHealingInput
    {
        [DataMember]
        public string Script { get; set; }

        [DataMember]
        public int ExitCodeSuccess { get; set; }

        [DataMember]
        public int ExitCodeError { get; set; }
    }

}
