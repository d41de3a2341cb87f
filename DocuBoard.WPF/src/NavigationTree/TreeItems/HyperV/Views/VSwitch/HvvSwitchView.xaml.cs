/*
 * Code-behind for the virtual switch detail view; the constructor only loads its XAML content
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.HyperV.Views.VSwitch
{
    /// <summary>
    /// Interaction logic for HvvSwitchView.xaml
    /// </summary>
    public partial class HvvSwitchView : UserControl
    {
        public HvvSwitchView()
        {
            InitializeComponent();
        }
    }
}
