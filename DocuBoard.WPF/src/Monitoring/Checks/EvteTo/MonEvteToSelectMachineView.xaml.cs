/*
 * Code-behind for the machine selection view, which only loads the content defined in its XAML.
 */
namespace DocuBoard.WPF.Views.Monitoring.Checks.EvteTo
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MonEvteToSelectMachineView.xaml.
    /// </summary>
    public partial class MonEvteToSelectMachineView : UserControl
    {
        public MonEvteToSelectMachineView()
        {
            InitializeComponent();
        }
    }
}
