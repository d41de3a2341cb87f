/*
 * Code-behind for the license product editor control; it only loads the layout defined in its
 * XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.LicenseContainers.Product
{
    /// <summary>
    /// Interaction logic for LicenseProductDetailManagementView.xaml
    /// </summary>
    public partial class LicenseProductDetailManagementView : UserControl
    {
        public LicenseProductDetailManagementView()
        {
            InitializeComponent();
        }
    }
}
