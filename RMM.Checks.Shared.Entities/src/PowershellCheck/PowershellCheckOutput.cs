/*
 * PowerShell check result: the shared Message plus the script's output text and its exit code.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PowershellCheck
{
    [DataContract]
    public class PowershellCheckOutput : BaseCheckOutput
    {
        [DataMember]
        public string Output { get; set; }
        [DataMember]
        public int ExitCode { get; set; }
    }
}
