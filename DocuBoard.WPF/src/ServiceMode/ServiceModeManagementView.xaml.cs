namespace DocuBoard.WPF.Views.ServiceMode;

/// <summary>
/// Interaction logic for ServiceModeManagementView.xaml
/// </summary>
public partial class ServiceModeManagementView
{
    /// <summary>
    /// Builds the named elements declared in the XAML; nothing in the view is usable before this
    /// runs.
    /// </summary>
    public ServiceModeManagementView()
    {
        InitializeComponent();
    }
}
