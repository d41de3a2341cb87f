namespace DocuBoard.WPF.Views.ServiceMode;

/// <summary>
/// Interaction logic for ServiceModeEditView.xaml
/// </summary>
public partial class ServiceModeEditView
{
    /// <summary>
    /// Builds the named elements declared in the XAML; nothing in the view is usable before this
    /// runs.
    /// </summary>
    public ServiceModeEditView()
    {
        InitializeComponent();
    }
}
