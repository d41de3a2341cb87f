/*
 * Code-behind for the main report window: it loads its XAML and offers a typed view of the
 * DataContext.
 */
using System.Windows.Controls;
using Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine.Controls;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine;
using DevExpress.Xpf.Ribbon;

namespace Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine
{
    /// <summary>
    /// Interaction logic for MainReportWindow.xaml
    /// </summary>
    public partial class MainReportWindow : UserControl
    {
        /// <summary>
        /// Yields null when the DataContext is unset or is not a MainReportWindowViewModel.
        /// </summary>
        private MainReportWindowViewModel ViewModel => DataContext as MainReportWindowViewModel;

        public MainReportWindow()
        {
            InitializeComponent();
        }
    }
}
