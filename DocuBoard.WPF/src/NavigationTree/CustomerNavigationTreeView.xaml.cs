/*
 * Code-behind for the customer tree user control, which only loads its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree
{
    public partial class CustomerNavigationTreeView : UserControl
    {
        public CustomerNavigationTreeView()
        {
            this.InitializeComponent();
        }
    }
}
