/*
 * Code-behind that turns a grid row double-click into the view model's edit command. It keeps a
 * typed reference to the view model and refreshes it on every data-context change.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.AntivirusPolicyManagement
{
    public partial class AntivirusPolicyManagementView
    {
        private AntivirusPolicyManagementViewModel _viewModel;

        public AntivirusPolicyManagementView()
        {
            InitializeComponent();
            // If the new data context is not that view model type, the field becomes null and
            // double-clicks do nothing.
            DataContextChanged += (_, __) => _viewModel = DataContext as AntivirusPolicyManagementViewModel;
        }

        #region View events

        /// <summary>
        /// The clicked row is not passed on, because the command is executed with a null parameter.
        /// </summary>
        private void TableView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
        {
            // Der EditConditionalAssignmentCommand ist die einzige Möglichkeit, um den DblClick auszulösen
            _viewModel?.EditConditionalAssignmentCommand?.Execute(null);
        }
        #endregion
    }
}
