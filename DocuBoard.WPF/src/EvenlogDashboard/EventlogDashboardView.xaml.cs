/*
 * Code-behind for the event log dashboard view. It hands the pie chart control to its view model
 * and filters keystrokes in the page-size and page-number editors, committing a typed number to
 * the view model on Return.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Editors;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.EvenlogDashboard
{
    public partial class EventlogDashboardView : UserControl
    {
        public EventlogDashboardView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        public EventlogDashboardViewModel ViewModel => DataContext as EventlogDashboardViewModel;

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            // A null DataContext or one of another type is skipped, so the chart goes only to an
            // EventlogDashboardViewModel.
            if (ViewModel == null) return;

            ViewModel.PieChart = Pie2D;
        }

        private void EntriesPerPage_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Any key outside the top-row and numpad digits is marked handled so the editor
            // ignores it, Return included, yet the check below still acts on Return.
            if( (e.Key < Key.D0 || e.Key > Key.D9)  && (e.Key < Key.NumPad0 || e.Key > Key.NumPad9))
                e.Handled = true;

            if (sender is ComboBoxEdit cb)
            {
                if (e.Key == Key.Return)
                {
                    var parsed = int.TryParse(cb.Text, out int result);
                    if (!parsed) return;

                    ViewModel.EntriesPerPage = result;
                }
            }
        }

        private void UIElement_OnKeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Key < Key.D0 || e.Key > Key.D9) && (e.Key < Key.NumPad0 || e.Key > Key.NumPad9))
                e.Handled = true;

            if (sender is ButtonEdit be)
            {
                if (e.Key == Key.Return)
                {
                    var parsed = int.TryParse(be.Text, out int result);
                    if (!parsed) return;

                    // A page number above PageCount leaves CurrentPage as it was, but events are
                    // reloaded in either case; Forget starts the load without awaiting it.
                    if (ViewModel.PageCount >= result)
                    {
                        ViewModel.CurrentPage = result;
                    }

                    ViewModel.LoadEvents().Forget();
                }
            }


        }
    }
}
