/*
 * Code-behind for the software selection view, with no logic beyond loading its XAML layout
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.NewWizardPages.SoftwareSelection
{
    /// <summary>
    /// Interaction logic for SoftwareSelectionView.xaml
    /// </summary>
    public partial class SoftwareSelectionView : UserControl
    {
        public SoftwareSelectionView()
        {
            InitializeComponent();
        }
    }
}
