/*
 * Code-behind for the Hyper-V host and machine picker; it only loads the XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.HyperVCheck
{
    public partial class MonHyperVSelectMachineView : UserControl
    {
        public MonHyperVSelectMachineView()
        {
            InitializeComponent();
        }
    }
}
