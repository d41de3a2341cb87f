/*
 * SSL check result: the shared Message plus the remaining days as a double, so fractions of a day
 * are kept.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.SslCheck
{
    [DataContract]
    public class SslCheckOutput : BaseCheckOutput
    {
        [DataMember]
        public double RemainingDays { get; set; }
    }
}
