/*
 * Code-behind for the query editor. It handles F5 by running the view model's TestQueryCommand,
 * and it finds that view model through its data context.
 */
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine
{
    /// <summary>
    /// Interaction logic for QueryWindow.xaml
    /// </summary>
    public partial class QueryWindow : UserControl
    {
        public QueryWindow()
        {
            this.InitializeComponent();
        }

        private QueryWindowViewModel ViewModel { get => this.DataContext as QueryWindowViewModel; }

        /// <summary>
        /// F5 runs the test query. Marking the key as handled keeps other controls from also acting
        /// on the F5 press. All other keys pass through untouched.
        /// </summary>
        private void ReportEngineViewBase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F5)
            {
                this.ViewModel.TestQueryCommand.Execute(null);
                e.Handled = true;
            }
        }
    }
}
