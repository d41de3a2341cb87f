/*
 * Code-behind for the interval wizard page; it only loads its XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.NewWizardPages.IntervallSelection {
    public partial class IntervallSelectionView : UserControl{
        public IntervallSelectionView(){
            this.InitializeComponent();
        }
    }
}
