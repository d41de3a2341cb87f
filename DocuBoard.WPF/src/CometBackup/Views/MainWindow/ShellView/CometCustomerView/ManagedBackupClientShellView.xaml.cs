/*
 * Ribbon-merging shell without tree selection: it captures its view model on a data context change
 * and, when that model raises MergeRibbonEvent, replaces any merged ribbon with the one exposed by
 * the child view in BackupJobsContent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Bradefen.Controls.Interfaces;
using DevExpress.Xpf.Ribbon;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometCustomerView;

public partial class ManagedBackupClientShellView : IHaveRibbonToMerge
{
    private ManagedBackupClientShellViewModel _viewModel;

    public ManagedBackupClientShellView()
    {
        InitializeComponent();

        DataContextChanged += OnDataContextChanged;
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Other data context types are ignored, so any earlier view model and its subscription
        // stay in place.
        if (DataContext is not ManagedBackupClientShellViewModel viewModel)
        {
            return;
        }

        _viewModel = viewModel;

        _viewModel.MergeRibbonEvent += MergeRibbon;
    }

    private void MergeRibbon(object sender, EventArgs e)
    {
        Ribbon.UnMerge();

        if (BackupJobsContent.Content is IHaveRibbonToMerge ribbon && ribbon.Ribbon != null)
        {
            Ribbon.Merge(ribbon.Ribbon);
        }
    }

    public RibbonControl Ribbon => MyRibbonControl;
}
