/*
 * Code-behind for a user control that loads its XAML and hands the ribbon named
 * RibbonControlJobTemplate to IHaveRibbonToMerge, so a host can merge it.
 */
using Zenvirix.DevExpressControls.Interfaces;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Deployment.DeploymentJobTemplate
{
    /// <summary>
    /// Interaction logic for DeploymentJobTemplateView.xaml
    /// </summary>
    public partial class DeploymentJobTemplateView : UserControl, IHaveRibbonToMerge
    {
        public DeploymentJobTemplateView()
        {
            InitializeComponent();
        }

        public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => RibbonControlJobTemplate;
    }
}
