/*
 * Code-behind that keeps the current BackupRuleViewModel from the data context and turns
 * double-clicks on two controls into its schedule-edit and command-edit commands, each run with a
 * null parameter.
 */
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.TabControl;

namespace DocuBoard.WPF.Views.CometBackup.Views.BackupConfigWindow;

public partial class BackupRuleView
{
    private BackupRuleViewModel _viewModel;
	public BackupRuleView()
	{
		InitializeComponent();
		DataContextChanged += OnDataContextChanged;
	}

	private void OnDataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
	{
		var viewModel = DataContext as BackupRuleViewModel;
		// A data context of another type is ignored, so the last matching view model stays in use.
		if(viewModel is null) return;
		_viewModel = viewModel;
	}
	
	private void Control_OnPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        _viewModel.EditScheduleCommand.Execute(null);
    }

	private void EditCommand_OnPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
	{
		_viewModel.EditRmmBackupCommandCommand.Execute(null);
	}
}
