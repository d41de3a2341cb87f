/*
 * Code-behind for a user control that loads its XAML and exposes its named RibbonControl element
 * through IHaveRibbonToMerge.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules
{
    public partial class DeploymentRuleView : UserControl, IHaveRibbonToMerge
    {
        public DeploymentRuleView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the element named RibbonControl in the XAML, so that name must stay in the
        /// markup.
        /// </summary>
        public RibbonControl Ribbon => RibbonControl;
    }
}
