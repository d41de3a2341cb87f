/*
 * Code-behind for the scan editing view; it only loads the XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy.GDataScan
{
    public partial class EditGDataScanView : UserControl
    {
        public EditGDataScanView()
        {
            InitializeComponent();
        }
    }
}
