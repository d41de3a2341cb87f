/*
 * Code-behind for a user control: the constructor loads its XAML, and the Ribbon property returns
 * MyRibbonControl from that XAML so callers using IHaveRibbonToMerge can reach it.
 */
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.BitlockerDashboard.BitlockerConfiguration.ContentViews.PolicyApplication
{
    /// <summary>
    /// Interaction logic for PolicyApplicationView.xaml
    /// </summary>
    public partial class PolicyApplicationView : UserControl, IHaveRibbonToMerge
    {
        public PolicyApplicationView()
        {
            InitializeComponent();
        }

        public RibbonControl Ribbon => MyRibbonControl;
    }
}
