/*
 * Code-behind for the own-customer selection view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.OwnCustomerSelection
{
    public partial class OwnCustomerSelectionView : UserControl
    {
        public OwnCustomerSelectionView()
        {
            InitializeComponent();
        }
    }
}
