using System;

namespace DocuBoard.WPF.Annotations
{
    /// <summary>
    /// Flag values are powers of two so they can be combined; Default combines the first three,
    /// giving 0x7.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        Default = Access + Assign + InstantiatedWithFixedConstructorSignature,

        Access = 0x1,

        Assign = 0x2,

        InstantiatedWithFixedConstructorSignature = 0x4,

        InstantiatedNoFixedConstructorSignature = 0x8,
    }

    /// <summary>
    /// WithMembers combines Itself and Members, giving 0x3.
    /// </summary>
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,

        Itself = 0x1,

        Members = 0x2,

        WithMembers = Itself | Members,
    }

    public enum AssertionConditionType
    {
        /// <summary>Indicates that the marked parameter should be evaluated to true.</summary>
        IS_TRUE = 0,

        /// <summary>Indicates that the marked parameter should be evaluated to false.</summary>
        IS_FALSE = 1,

        /// <summary>Indicates that the marked parameter should be evaluated to null value.</summary>
        IS_NULL = 2,

        /// <summary>Indicates that the marked parameter should be evaluated to not null value.</summary>
        IS_NOT_NULL = 3,
    }

    /// <summary>
    /// UpdatedContent includes ModifyExistingContent, so checking for the ModifyExistingContent bit
    /// also matches it.
    /// </summary>
    [Flags]
    public enum CollectionAccessType
    {
        /// <summary>Method does not use or modify content of the collection.</summary>
        None = 0,

        /// <summary>Method only reads content of the collection but does not modify it.</summary>
        Read = 1,

        /// <summary>Method can change content of the collection but does not add new elements.</summary>
        ModifyExistingContent = 2,

        /// <summary>Method can add new elements to the collection.</summary>
        UpdatedContent = ModifyExistingContent | 4,
    }
}
