/*
 * Code-behind for a WPF user control that, when the software grid's selection changes, clears the
 * grid's search text and then calls PublisherChanged on the view model.
 */
using DevExpress.Xpf.Grid;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.SoftwareClassification
{
    /// <summary>
    /// Interaction logic for SoftwareClassificationView.xaml
    /// </summary>
    public partial class SoftwareClassificationView : UserControl
    {
        /// <summary>
        /// Null while DataContext is unset or holds another type, which the selection handler
        /// checks before using it.
        /// </summary>
        public SoftwareClassificationViewModel ViewModel => DataContext as SoftwareClassificationViewModel;

        public SoftwareClassificationView()
        {
            InitializeComponent();
        }

        private void DataControlBase_OnSelectedItemChanged(object sender, GridSelectionChangedEventArgs gridSelectionChangedEventArgs)
        {
            // The selection event can fire before the named grid or the data context is available,
            // so the handler then does nothing.
            if (SoftwareGrid == null ||
                ViewModel == null)
            {
                return;
            }

            // The search text is cleared before PublisherChanged runs; the event arguments are not
            // used.
            SoftwareGrid.View.SearchString = string.Empty;
            ViewModel.PublisherChanged();
        }
    }
}
