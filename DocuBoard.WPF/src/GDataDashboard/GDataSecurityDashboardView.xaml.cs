/*
 * Code-behind for a dashboard user control that only loads its XAML-defined layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.GDataDashboard
{
    public partial class GDataSecurityDashboardView : UserControl
    {
        public GDataSecurityDashboardView()
        {
            InitializeComponent();
        }
    }
}
