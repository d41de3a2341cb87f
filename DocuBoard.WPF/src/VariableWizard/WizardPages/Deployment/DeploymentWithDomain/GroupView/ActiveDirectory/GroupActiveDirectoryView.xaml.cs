/*
 * Code-behind for a WPF user control that only loads its XAML-defined layout when constructed.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView.ActiveDirectory {
    public partial class GroupActiveDirectoryView : UserControl {
        public GroupActiveDirectoryView() {
            this.InitializeComponent();
        }
    }
}
