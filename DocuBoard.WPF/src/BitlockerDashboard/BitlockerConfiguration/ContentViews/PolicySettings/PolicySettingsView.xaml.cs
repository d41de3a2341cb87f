/*
 * Settings content view that exposes its own ribbon through IHaveRibbonToMerge, so the hosting
 * configuration view can merge it when this view's tab is selected.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.BitlockerDashboard.BitlockerConfiguration.ContentViews.PolicySettings
{
    public partial class PolicySettingsView : UserControl, IHaveRibbonToMerge
    {
        public PolicySettingsView()
        {
            this.InitializeComponent();
        }

        public RibbonControl Ribbon => MyRibbonControl;
    }
}
