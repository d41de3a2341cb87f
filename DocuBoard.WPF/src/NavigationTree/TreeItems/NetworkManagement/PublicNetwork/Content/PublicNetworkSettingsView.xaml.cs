/*
 * Code-behind for the settings control; it builds the XAML content and exposes its ribbon through
 * IHaveRibbonToMerge.
 */
namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork.Content
{
    using System.Windows.Controls;
    using DevExpress.Xpf.Ribbon;
    using Zenvirix.DevExpressControls.Interfaces;

    public partial class PublicNetworkSettingsView : UserControl, IHaveRibbonToMerge
    {
        public PublicNetworkSettingsView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the ribbon control named MyRibbonControl in the XAML.
        /// </summary>
        public RibbonControl Ribbon => this.MyRibbonControl;
    }
}
