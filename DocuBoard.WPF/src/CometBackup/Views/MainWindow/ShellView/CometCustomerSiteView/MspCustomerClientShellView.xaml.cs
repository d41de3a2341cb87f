/*
 * Hosts a ribbon and a backup jobs content area for its view model, and merges the ribbon of the
 * child view in that area into its own when the view model raises MergeRibbonEvent. The view model
 * is captured when the data context changes, and tree selection is written back to it as the
 * selected backup job.
 */
using System.Windows;
using System.Windows.Controls;
using Bradefen.Controls.Interfaces;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Views.CometBackup.UiModels;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometCustomerSiteView;

public partial class MspCustomerClientShellView : IHaveRibbonToMerge
{
    private MspCustomerClientShellViewModel _viewModel;

    public MspCustomerClientShellView()
    {
        InitializeComponent();

        DataContextChanged += OnDataContextChanged;
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (DataContext is not MspCustomerClientShellViewModel viewModel)
        {
            return;
        }

        _viewModel = viewModel;

        _viewModel.MergeRibbonEvent += MergeRibbon;
    }

    /// <summary>
    /// Unmerging first removes any previously merged child ribbon before the current child's
    /// ribbon, if there is one, is added.
    /// </summary>
    private void MergeRibbon(object sender, System.EventArgs e)
    {
        Ribbon.UnMerge();

        if (BackupJobsContent.Content is IHaveRibbonToMerge ribbon && ribbon.Ribbon != null)
        {
            Ribbon.Merge(ribbon.Ribbon);
        }
    }

    public RibbonControl Ribbon => MyRibbonControl;

    private void TreeView_OnSelectedItemChanged(object sender,
                                                RoutedPropertyChangedEventArgs<object> e)
    {
        // Any selection that is not a backup job, including a cleared selection, resets
        // SelectedItem to null.
        if (e.NewValue is not BackupJobModel jobModel)
        {
            _viewModel.SelectedItem = null;
            return;
        }

        _viewModel.SelectedItem = jobModel;
        _viewModel.SelectedItem.IsSelected = true;
    }
}
