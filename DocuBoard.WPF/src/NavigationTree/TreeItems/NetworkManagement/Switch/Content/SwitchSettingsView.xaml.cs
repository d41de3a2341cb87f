/*
 * Code-behind for the switch settings view; it exposes the view's ribbon through
 * IHaveRibbonToMerge so that a host can merge it into its own ribbon.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch.Content
{
  public partial class SwitchSettingsView : UserControl, IHaveRibbonToMerge
  {
    public SwitchSettingsView()
    {
      this.InitializeComponent();
    }

    public RibbonControl Ribbon
    {
      get
      {
        return this.MyRibbonControl;
      }
    }
  }
}
