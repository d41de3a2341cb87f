/*
 * Code-behind that keeps a typed reference to its view model, refreshed on each DataContext
 * change, and turns two double-click gestures into view model actions.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard.AgentUpdateGroupManagement
{
    public partial class AgentUpdateGroupManagementView
    {
        private AgentUpdateGroupManagementViewModel _viewModel;

        public AgentUpdateGroupManagementView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A DataContext of any other type yields null, and both handlers then do nothing.
            _viewModel = DataContext as AgentUpdateGroupManagementViewModel;
        }

        private void TargetVersionLabel_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (_viewModel != null)
            {
                // Nothing here sets the flag back to false.
                _viewModel.ShowAllChannels = true;
            }
        }

        private void TableView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            // Runs with a null parameter, whichever row was clicked.
            _viewModel?.EditConditionalAssignmentCommand?.Execute(null);
        }
    }
}
