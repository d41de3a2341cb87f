/*
 * Code-behind for the scan editing view; it only loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy.DefenderScan
{
    public partial class EditDefenderScanView : UserControl
    {
        public EditDefenderScanView()
        {
            InitializeComponent();
        }
    }
}
