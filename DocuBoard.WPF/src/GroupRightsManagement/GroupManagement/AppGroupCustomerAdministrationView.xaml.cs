/*
 * Code-behind for a user control whose constructor loads its XAML, and whose Ribbon property
 * returns the RibbonControl element defined there, for callers using IHaveRibbonToMerge.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;
using System.Windows;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement
{
    public partial class AppGroupCustomerAdministrationView: UserControl, IHaveRibbonToMerge
    {
        public AppGroupCustomerAdministrationView()
        {
            InitializeComponent();
        }

        public RibbonControl Ribbon => RibbonControl;
    }
}
