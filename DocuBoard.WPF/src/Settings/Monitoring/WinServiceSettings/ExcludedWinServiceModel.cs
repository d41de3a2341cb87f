/*
 * Holds a Windows service's I3D, service name and display name.
 */
namespace DocuBoard.WPF.Views.Settings.Monitoring.WinServiceSettings;

public class ExcludedWinServiceModel
{
    public int I3D { get; set; }
    public string ServiceName { get; set; }
    public string ServiceDisplayName { get; set; }
}
