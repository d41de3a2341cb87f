using Bradefen.Controls.Interfaces;

using DevExpress.Xpf.Grid.TreeList;

using System;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow;

/// <summary>
/// Interaktionslogik für CometBackupMainView.xaml
/// </summary>
/// <seealso cref="System.Windows.Controls.UserControl" />
/// <seealso cref="Bradefen.Controls.Interfaces.IHaveRibbonToMerge" />
public partial class CometBackupMainView : IHaveRibbonToMerge
{
    private CometBackupMainViewModel _viewModel;

    /// <summary>
    /// Initializes a new instance of the <see cref="CometBackupMainView"/> class.
    /// </summary>
    public CometBackupMainView()
    {
        InitializeComponent();
        DataContextChanged += OnDataContextChanged;
    }

    /// <summary>
    /// Gets the ribbon.
    /// </summary>
    /// <value>
    /// The ribbon.
    /// </value>
    public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => MyRibbonControl;

    /// <summary>
    /// Only a CometBackupMainViewModel is picked up; any other DataContext keeps the previous view
    /// model in _viewModel.
    /// </summary>
    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        var viewModel = DataContext as CometBackupMainViewModel;
        if (viewModel == null)
        {
            return;
        }

        _viewModel = viewModel;
        // Each new view model is subscribed; a replaced one is not unsubscribed and keeps this
        // view as a handler.
        _viewModel.MergeRibbonEvent += MergeRibbon;
    }

    private void MergeRibbon(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Marking the request handled stops the tree from scrolling a selected header into view.
    /// </summary>
    private void TreeViewItem_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
    {
        // Disable the header from trying to center itself in the view
        e.Handled = true;
    }

    private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        // Assumes a CometBackupMainViewModel has already arrived as DataContext; otherwise
        // _viewModel is null here.
        _viewModel.SelectedBackupTreeItem = e.NewValue;

        // Unmerge first so ribbon pages from the previous module are removed before the current
        // module's are merged; merging alone would stack them.
        Ribbon.UnMerge();

        // Ribbon aktualisieren für das Modul
        if (MainContent.Content is IHaveRibbonToMerge currentControl)
        {
            if (currentControl.Ribbon != null)
            {
                Ribbon.Merge(currentControl.Ribbon);
            }
        }
    }

    /// <summary>
    /// Same update as for the tree view, but the selection is the tree list node.
    /// </summary>
    private void CustomerTree_OnSelectionChanged(object sender, TreeListSelectionChangedEventArgs e)
    {
        _viewModel.SelectedBackupTreeItem = e.Node;

        Ribbon.UnMerge();

        // Ribbon aktualisieren für das Modul
        if (MainContent.Content is IHaveRibbonToMerge currentControl)
        {
            if (currentControl.Ribbon != null)
            {
                Ribbon.Merge(currentControl.Ribbon);
            }
        }
    }

    private void MenuItem_OnClick(object sender, RoutedEventArgs e)
    {
        // The "Backup" parameter is passed as it stands; the command may be null, in which case
        // the click does nothing.
        _viewModel.ReconnectSelectedDeviceCommand?.Execute("Backup");
    }
}
