/*
 * Code-behind for the dashboard container view; it only runs InitializeComponent to build the
 * control from its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Inventory
{
    /// <summary>
    /// Interaktionslogik für InventoryAllCustomersDashboardView.xaml
    /// </summary>
    public partial class InventoryAllCustomersDashboardView : UserControl
    {
        public InventoryAllCustomersDashboardView()
        {
            this.InitializeComponent();
        }
    }
}
