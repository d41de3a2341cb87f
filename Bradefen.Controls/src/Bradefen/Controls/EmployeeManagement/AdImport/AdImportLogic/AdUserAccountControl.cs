using System;

namespace Bradefen.Controls.EmployeeManagement.AdImport.AdImportLogic
{
    /// <summary>
    /// The ad user account control.
    /// </summary>
    [Flags]
    public enum AdUserAccountControl
    {
        /// <summary>
        /// The script.
        /// </summary>
        Script = 0b0001,
        /// <summary>
        /// Each member is a single bit, so values combine with bitwise OR and are tested with
        /// HasFlag or a mask.
        /// </summary>
        AccountDisable = 0b0010,
        NormalAccount = 0b0_0010_0000_0000,
        DontExpirePassword = 0b1_0000_0000_0000_0000,
    }
}
