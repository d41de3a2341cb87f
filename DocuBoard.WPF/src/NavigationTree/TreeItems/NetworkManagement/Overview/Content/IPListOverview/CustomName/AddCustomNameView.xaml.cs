/*
 * Code-behind for the dialog view; constructing it only loads the XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.IPListOverview.CustomName
{
    public partial class AddCustomNameView : UserControl
    {
        public AddCustomNameView()
        {
            InitializeComponent();
        }
    }
}
