namespace RMM.Checks.Shared.Entities.PowershellCheck
{
    /// <summary>
    /// Value type of a return parameter of a PowerShell check.
    /// </summary>
    public enum PowershellCheckReturnValueType
    {
        Int,
        Long,
        Decimal
    }
}
