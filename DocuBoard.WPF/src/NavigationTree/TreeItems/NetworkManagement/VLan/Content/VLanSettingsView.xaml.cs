/*
 * Code-behind for a user control that loads its XAML and hands out its MyRibbonControl element as
 * the Ribbon required by IHaveRibbonToMerge.
 */
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan.Content
{
    public partial class VLanSettingsView : UserControl, IHaveRibbonToMerge
    {
        public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => MyRibbonControl;
        public VLanSettingsView()
        {
            InitializeComponent();
        }
    }
}
