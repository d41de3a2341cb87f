/*
 * Code-behind for the Hotline2 dashboard control, which exposes its child control's ribbon through
 * IHaveRibbonToMerge.
 */
namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Hotline2
{
    using System.Windows.Controls;
    using Zenvirix.DevExpressControls.Interfaces;

    public partial class Hotline2DashboardView : UserControl, IHaveRibbonToMerge
    {
        public Hotline2DashboardView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Read on every access from the XAML-named child, so it is only available after
        /// InitializeComponent has run.
        /// </summary>
        public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => this.AccessManagementViewControl.RibbonControl;
    }
}
