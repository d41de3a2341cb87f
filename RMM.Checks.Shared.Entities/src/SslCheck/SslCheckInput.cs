/*
 * Certificate check input: the URL plus warning and error thresholds, given in remaining days.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.SslCheck
{
    [DataContract]
    public class SslCheckInput
    {
        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public int RemainingDaysWarning { get; set; }

        [DataMember]
        public int RemainingDaysError { get; set; }
    }
}
