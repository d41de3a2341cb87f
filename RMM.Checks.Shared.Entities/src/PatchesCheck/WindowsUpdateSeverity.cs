/*
 * Update severity levels 0 to 4. Data contract serialization writes member names, so renaming a
 * member changes serialized data even if numbers stay.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PatchesCheck
{
    [DataContract]
    public enum WindowsUpdateSeverity
    {
        [EnumMember]
        Other = 0,
        [EnumMember]
        Low = 1,
        [EnumMember]
        Moderate = 2,
        [EnumMember]
        Important = 3,
        [EnumMember]
        Critical = 4
    }
}
