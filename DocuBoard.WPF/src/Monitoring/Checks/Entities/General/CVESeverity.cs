namespace DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;

/// <summary>
/// Minimum severity of a CVE or vulnerability that a check reports.
/// </summary>
public enum CVESeverity
{
    None,
    Low,
    Medium,
    High,
    Critical
}
