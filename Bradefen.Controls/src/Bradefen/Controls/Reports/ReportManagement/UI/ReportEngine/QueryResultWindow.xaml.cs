/*
 * Popup window for query results: it builds its own view model from the given query window model,
 * closes on Escape and keeps each result item's maximum width matched to the list box.
 */
using System;
using System.Linq;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using System.Windows;
using System.Windows.Input;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine;

namespace Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine
{
    /// <summary>
    /// Interaction logic for QueryResultWindow.xaml
    /// </summary>
    public partial class QueryResultWindow : Window
    {
        public QueryResultWindow(QueryWindowViewModel parent)
        {
            InitializeComponent();

            // The list box width is read once here, before the window is shown; later width
            // changes reach the items only through Window_SizeChanged.
            DataContext = new QueryResultWindowViewModel(parent)
            {
                Width = lbxViews.ActualWidth
            };
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking the key as handled stops other handlers from also acting on this Escape
                // press.
                e.Handled = true;
                Close();
            }
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            foreach (var listBoxItem in lbxViews.Items)
            {
                if (listBoxItem is QueryResultViewModel queryResultViewModel)
                {
                    // Keeps a 5-unit margin and never goes below zero; for example, an ActualWidth
                    // of 300 gives 295, and an ActualWidth of 3 gives 0.
                    queryResultViewModel.MaxWidth = Math.Max(0, lbxViews.ActualWidth - 5);
                }
            }
        }
    }
}
