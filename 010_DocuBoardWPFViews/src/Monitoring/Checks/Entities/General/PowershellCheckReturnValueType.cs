namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

/// <summary>
/// Value type of a return parameter of a PowerShell check.
/// </summary>
public enum PowershellCheckReturnValueType
{
    Int,
    Long,
    Decimal
}
