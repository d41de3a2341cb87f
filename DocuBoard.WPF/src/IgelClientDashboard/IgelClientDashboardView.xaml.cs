/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.IgelClientDashboard
{
    public partial class IgelClientDashboardView : UserControl
    {
        public IgelClientDashboardView()
        {
            InitializeComponent();
        }
    }
}
