using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine.Controls
{
    public partial class QueryResultView : UserControl
    {
        public QueryResultView()
        {
            InitializeComponent();
            this.Unloaded += this.QueryResultView_Unloaded;
        }

        /// <summary>
        /// If the data context is a QueryResultViewModel, it is disposed every time the view is
        /// unloaded.
        /// </summary>
        private void QueryResultView_Unloaded(object sender, RoutedEventArgs e)
        {
            (this.DataContext as QueryResultViewModel)?.Dispose();
        }
    }
}
