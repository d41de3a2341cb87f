/*
 * Input kind numbered 0 to 4 in declaration order. The aliases share those values but carry no
 * EnumMember, so only the marked names belong to the data contract.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PowershellCheck
{
    [DataContract]
    public enum PowershellCheckInputValueType
    {
        [EnumMember]
        Text,

        [EnumMember]
        Date,

        [EnumMember]
        Number,

        [EnumMember]
        Password,

        [EnumMember]
        CustomCategory,

        TextItem = Text,
        DateTime = Date,
        Int = Number,
        AssetManagementCustomCategory = CustomCategory,
    }
}
