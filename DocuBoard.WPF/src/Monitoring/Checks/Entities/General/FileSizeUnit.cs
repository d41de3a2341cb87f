namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

/// <summary>
/// Unit of a file size; the numeric value is the power of 1024 of the unit.
/// </summary>
public enum FileSizeUnit
{
    Byte,
    KB,
    MB,
    GB,
    TB
}
