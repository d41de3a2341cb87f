/*
 * Code-behind for a WPF user control that loads its XAML layout and exposes its ribbon through
 * IHaveRibbonToMerge.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Deployment.DeploymentWithDomain.GroupView {
    public partial class DeploymentGroupView : UserControl, IHaveRibbonToMerge{
        public DeploymentGroupView() {
            this.InitializeComponent();
        }

        /// <summary>
        /// RibbonControl is the element named in the XAML, handed out as-is to callers of the
        /// interface.
        /// </summary>
        public RibbonControl Ribbon => this.RibbonControl;
    }
}
