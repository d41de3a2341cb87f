using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.EulaAcceptment;

/// <summary>
/// Interaction logic for AcceptEulaForPackagesView.xaml
/// </summary>
public partial class AcceptEulaForPackagesView : UserControl
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AcceptEulaForPackagesView"/> class.
    /// </summary>
    public AcceptEulaForPackagesView()
    {
        // Loads the licence page layout with its accept, decline and navigation buttons.
        this.InitializeComponent();
    }
}
