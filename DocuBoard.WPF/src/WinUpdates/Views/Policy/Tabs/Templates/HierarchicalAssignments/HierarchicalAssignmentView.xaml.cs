/*
 * Keeps the view model from the control's DataContext and suppresses automatic scrolling when a
 * tree item asks to be brought into view.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Policy.Tabs.Templates.HierarchicalAssignments
{
    public partial class HierarchicalAssignmentView : UserControl
    {
        private HierarchicalAssignmentViewModel _viewModel;

        public HierarchicalAssignmentView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any other DataContext, including null, leaves the previously stored view model in
            // place.
            if (DataContext is not HierarchicalAssignmentViewModel viewModel)
                return;

            _viewModel = viewModel;
        }

        private void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Marking the request handled keeps the enclosing scroll viewer from scrolling to that
            // item.
            e.Handled = true;
        }
    }
}
