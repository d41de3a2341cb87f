/*
 * Code-behind whose constructor only loads the view's XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV.Views.HyperVHost
{
    public partial class HyperVHostView : UserControl
    {
        public HyperVHostView()
        {
            InitializeComponent();
        }
    }
}
