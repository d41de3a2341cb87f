/*
 * Code-behind for the site administration view. Besides building its XAML content, it implements
 * IHaveRibbonToMerge by exposing the RibbonControl declared in that XAML.
 */
using Zenvirix.DevExpressControls.Interfaces;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Administration.Customer.CustomerSites
{
    /// <summary>
    ///     Interaktionslogik für CustomerSiteAdministrationView.xaml
    /// </summary>
    public partial class CustomerSiteAdministrationView : UserControl, IHaveRibbonToMerge
    {
        public CustomerSiteAdministrationView()
        {
            InitializeComponent();
        }

        public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => RibbonControl;
    }
}
