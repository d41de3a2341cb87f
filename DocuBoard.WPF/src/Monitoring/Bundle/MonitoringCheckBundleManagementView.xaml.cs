/*
 * Code-behind for a bundle management grid: it keeps the current view model from the DataContext
 * and turns a row double-click into that view model's edit-assignment command.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.Monitoring.Bundle
{
    public partial class MonitoringCheckBundleManagementView : UserControl
    {
        private MonitoringCheckBundleManagementViewModel _viewModel;
        
        public MonitoringCheckBundleManagementView()
        {
            InitializeComponent();
            DataContextChanged += (sender, args) =>
            {
                // Refreshing the field on each DataContext change keeps the double-click handler
                // aimed at the current context.
                _viewModel = DataContext as MonitoringCheckBundleManagementViewModel;
            };
        }

        private void TableView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            _viewModel.EditBundleAssignmentCommand.Execute(null);
        }
    }
}
