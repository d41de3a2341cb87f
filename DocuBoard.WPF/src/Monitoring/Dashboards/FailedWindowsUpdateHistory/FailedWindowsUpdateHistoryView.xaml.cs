/*
 * Code-behind for a WPF UserControl whose whole layout comes from its XAML; the constructor only
 * loads that markup, and no other logic lives here.
 */
using System.Windows.Controls;
using DocuBoard.Logging;
using DocuBoard.WPF;
using DocuBoard.WPF.Common;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Helper;
using RMM.Checks.Shared.Entities.PatchesCheck;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.FailedWindowsUpdateHistory
{
    /// <summary>
    /// Interaction logic for FailedWindowsUpdateHistoryView.xaml
    /// </summary>
    public partial class FailedWindowsUpdateHistoryView : UserControl
    {
        public FailedWindowsUpdateHistoryView()
        {
            // Builds the element tree declared in the XAML; without this call the control would
            // render empty.
            InitializeComponent();
        }
    }
}
