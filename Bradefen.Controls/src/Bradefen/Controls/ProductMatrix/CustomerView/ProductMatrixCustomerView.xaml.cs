/*
 * WPF user control code-behind whose constructor only loads its XAML markup.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.ProductMatrix.CustomerView
{
    public partial class ProductMatrixCustomerView : UserControl
    {
        public ProductMatrixCustomerView()
        {
            // Without this call, elements declared in the markup never get created.
            InitializeComponent();
        }
    }
}
