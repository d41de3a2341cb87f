/*
 * Code-behind that keeps the update-history grid's column layout between sessions. When an
 * UpdateHistoryViewModel becomes the data context, the stored layout is restored each time the
 * grid receives a new items source. It is saved when that view model is deactivated. The view also
 * exposes its ribbon for merging into a host.
 */
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Layout;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.UpdateHistory;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.UpdateHistory;

public partial class UpdateHistoryView : IHaveRibbonToMerge
{
    /// <summary>
    /// Key shared by restore and save, so both address the same stored layout.
    /// </summary>
    private const string UniqueLayoutName = "UpdateHistoryView";

    private UpdateHistoryViewModel _viewModel;
    private readonly ILayoutManager _layoutManager;

    public UpdateHistoryView()
    {
        // Subscribing before InitializeComponent lets a data context assigned during
        // initialization still be handled.
        DataContextChanged += OnDataContextChanged;
        InitializeComponent();

        _layoutManager = IoC.Get<ILayoutManager>();
    }

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Other data context types are ignored and attach no layout handlers.
        if (DataContext is not UpdateHistoryViewModel viewModel)
            return;

        _viewModel = viewModel;

        // Restoring on items source change rather than at construction lets the layout apply once
        // the grid holds data.
        GridControl.ItemsSourceChanged += (_, _) =>
        {
            _layoutManager.TryRestoreLayout(UniqueLayoutName, GridControl);
        };

        _viewModel.Deactivated += (_, _) =>
        {
            _layoutManager.SaveLayout(UniqueLayoutName, GridControl);
            return Task.CompletedTask;
        };
    }

    public RibbonControl Ribbon => MyRibbonControl;
}
