/*
 * Approval choice serialized by member name through EnumMember, so renaming a member changes its
 * serialized form.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PatchesCheck
{
    [DataContract]
    public enum AutoApprovalSettings
    {
        [EnumMember]
        Allow = 0,
        [EnumMember]
        Manual = 1,
        [EnumMember]
        Ignore = 2
    }
}
