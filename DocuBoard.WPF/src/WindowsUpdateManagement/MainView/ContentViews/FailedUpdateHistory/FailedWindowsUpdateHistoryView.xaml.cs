/*
 * Code-behind for the failed-update history grid. Once its DataContext becomes the matching view
 * model, it keeps the grid layout in step with the layout manager under one fixed key: it saves
 * when the view model raises SaveLayoutEvent or is deactivated, and restores whenever the grid's
 * items source changes. It also exposes its ribbon for merging.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Layout;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.FailedUpdateHistory;

public partial class FailedWindowsUpdateHistoryView : UserControl, IHaveRibbonToMerge
{
    private FailedWindowsUpdateHistoryViewModel _viewModel;
    private readonly ILayoutManager _layoutManager;

    public FailedWindowsUpdateHistoryView()
    {
        InitializeComponent();

        _layoutManager = IoC.Get<ILayoutManager>();
        DataContextChanged += OnDataContextChanged;
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Any other DataContext, including null, attaches no handlers.
        if (!(DataContext is FailedWindowsUpdateHistoryViewModel model)) return;

        _viewModel = model;

        _viewModel.SaveLayoutEvent += (_, _) => { _layoutManager.SaveLayout(ConstLayoutSettings.FailedHistoryView, FailedHistoryGrid); };

        // The layout is restored each time the grid gets a new items source, not just once here.
        FailedHistoryGrid.ItemsSourceChanged += (_, _) => { _layoutManager.TryRestoreLayout(ConstLayoutSettings.FailedHistoryView, FailedHistoryGrid); };

        _viewModel.Deactivated += (_, _) =>
        {
            _layoutManager.SaveLayout(ConstLayoutSettings.FailedHistoryView, FailedHistoryGrid);
            return Task.CompletedTask;
        };
    }

    public RibbonControl Ribbon => MyRibbonControl;
}
