/*
 * Code-behind for the script picker that keeps a reference to its SelectScriptViewModel and
 * accepts a double-clicked script row as the choice.
 */
using System.Windows;
using DevExpress.Xpf.Grid;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models.Tree;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings
{
  /// <summary>
  /// Interaction logic for SelectScriptView.xaml
  /// </summary>
  public partial class SelectScriptView
  {
    private SelectScriptViewModel _viewModel;

    public SelectScriptView()
    {
      InitializeComponent();

      DataContextChanged += (sender, args) =>
      {
        _viewModel = DataContext as SelectScriptViewModel;
      };
    }

    private void TreeListView_OnRowDoubleClick(object sender, RowDoubleClickEventArgs e)
    {
      // Double-clicking a category row does nothing; only script rows close the dialog with a true
      // result, the same as the Select command.
      if (_viewModel.SelectedTreeItem is ScriptTreeItemViewModel)
      {
        _viewModel.TryCloseAsync(true);
      }
    }
  }
}
