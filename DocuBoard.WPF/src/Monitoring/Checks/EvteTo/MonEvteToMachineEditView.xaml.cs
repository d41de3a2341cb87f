/*
 * Loads the machine edit view and moves keyboard focus to MachineEdit so the machine name can be
 * typed right away.
 */
namespace DocuBoard.WPF.Views.Monitoring.Checks.EvteTo
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MonEvteToMachineEditView.xaml
    /// </summary>
    public partial class MonEvteToMachineEditView : UserControl
    {
        public MonEvteToMachineEditView()
        {
            InitializeComponent();
            MachineEdit.Focus();
        }
    }
}
