/*
 * Code-behind for a WPF user control listing organizational units; it only loads its XAML-defined
 * layout when constructed.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView.OrganizationalUnit {
    public partial class GroupOrganizationalUnitView : UserControl {
        public GroupOrganizationalUnitView() {
            this.InitializeComponent();
        }
    }
}
