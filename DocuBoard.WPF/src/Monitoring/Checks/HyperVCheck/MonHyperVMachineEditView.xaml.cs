/*
 * Code-behind for the virtual-machine edit dialog: builds its XAML controls, then gives keyboard
 * focus to MachineEdit.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.HyperVCheck
{
    /// <summary>
    /// Interaktionslogik für MonHyperVMachineEditView.xaml
    /// </summary>
    public partial class MonHyperVMachineEditView : UserControl
    {
        public MonHyperVMachineEditView()
        {
            InitializeComponent();
            MachineEdit.Focus();
        }
    }
}
