/*
 * Code-behind for the customer management view; it only loads its XAML layout in the constructor.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.CustomerManagement
{
    /// <summary>
    /// Interaktionslogik für CustomerManagementView.xaml
    /// </summary>
    public partial class CustomerManagementView : UserControl
    {
        public CustomerManagementView()
        {
            InitializeComponent();
        }
    }
}
