namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;

/// <summary>
/// View model of a tab of the check results dashboard; LayoutKey names its stored layout.
/// </summary>
public interface ICheckResultDashboardTab
{
    string LayoutKey { get; set; }

    void SaveLayout();
}
