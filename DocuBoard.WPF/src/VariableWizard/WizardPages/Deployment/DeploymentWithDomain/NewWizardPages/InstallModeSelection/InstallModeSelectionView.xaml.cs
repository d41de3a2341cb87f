/*
 * Code-behind for the install mode wizard page; it only loads its XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.NewWizardPages.InstallModeSelection {
    public partial class InstallModeSelectionView : UserControl{
        public InstallModeSelectionView(){
            this.InitializeComponent();
        }
    }
}
