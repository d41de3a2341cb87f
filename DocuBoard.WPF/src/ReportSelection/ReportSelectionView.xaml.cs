/*
 * Code-behind that forwards tree selection changes and double-clicks to the
 * ReportSelectionViewModel set as DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.ReportSelection
{
    /// <summary>
    /// Interaction logic for ReportSelectionView.xaml
    /// </summary>
    public partial class ReportSelectionView : UserControl
    {
        public ReportSelectionViewModel ViewModel => DataContext as ReportSelectionViewModel;
        public ReportSelectionView()
        {
            InitializeComponent();
        }

        private void Items_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Group nodes fail this cast and give null, which clears SelectedReport and disables
            // Ok.
            var newValue = e.NewValue as ReportTreeViewItem;
            ViewModel.SelectedReport = newValue;

        }

        private void Items_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking a group does not close the dialog, since only a report node sets a
            // selection.
            if (ViewModel.SelectedReport != null)
                ViewModel.Ok();
        }
    }
}
