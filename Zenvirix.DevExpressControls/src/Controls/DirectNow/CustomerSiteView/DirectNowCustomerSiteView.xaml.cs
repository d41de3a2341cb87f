/*
 * Code-behind for a WPF user control whose constructor only loads the layout defined in its XAML.
 */
using System.Windows.Controls;

namespace Zenvirix.DevExpressControls.Controls.DirectNow.CustomerSiteView
{
    /// <summary>
    /// Interaktionslogik für DirectNowCustomerSiteView.xaml
    /// </summary>
    public partial class DirectNowCustomerSiteView : UserControl
    {
        public DirectNowCustomerSiteView()
        {
            InitializeComponent();
        }
    }
}
