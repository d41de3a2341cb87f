/*
 * Code-behind for the Hyper-V check edit view: builds the XAML-defined controls, then gives
 * keyboard focus to HostEdit.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.HyperVCheck
{
    /// <summary>
    /// Interaktionslogik für MonHyperVCheckEditView.xaml
    /// </summary>
    public partial class MonHyperVCheckEditView : UserControl
    {
        public MonHyperVCheckEditView()
        {
            InitializeComponent();
            HostEdit.Focus();
        }
    }
}
