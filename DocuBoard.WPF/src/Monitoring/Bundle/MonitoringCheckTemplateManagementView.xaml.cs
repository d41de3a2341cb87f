/*
 * Code-behind for the check template list; it turns a mouse double-click into the view model's
 * edit command. The view model reference is refreshed on each DataContext change. It is null when
 * the context is not that view model type, and then double-clicks do nothing.
 */
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Bundle
{
    public partial class MonitoringCheckTemplateManagementView : UserControl
    {
        private MonitoringCheckTemplateManagementViewModel _viewModel;

        public MonitoringCheckTemplateManagementView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _viewModel = DataContext as MonitoringCheckTemplateManagementViewModel;
        }

        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (_viewModel == null) return;
            _viewModel.EditCheckTemplateCommand.Execute(null);
        }
    }
}
