/*
 * Exposes its ribbon for merging and keeps the grid layout between visits: once a matching view
 * model becomes the data context, the saved layout is restored whenever the grid's items source
 * changes and saved when that view model is deactivated.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using DocuBoard.WPF.Layout;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.DeviceUpdateSettings
{
    /// <summary>
    /// Interaction logic for DeviceUpdateSettingsView.xaml
    /// </summary>
    public partial class DeviceUpdateSettingsView : UserControl, Zenvirix.DevExpressControls.Interfaces.IHaveRibbonToMerge
    {
        private DeviceUpdateSettingsViewModel _viewModel;
        private readonly ILayoutManager _layoutManager;

        public DeviceUpdateSettingsView()
        {
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();
            _layoutManager = IoC.Get<ILayoutManager>();
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any other data context, including null, is ignored, leaving the earlier view model
            // and its handlers in place.
            if(!(DataContext is DeviceUpdateSettingsViewModel viewModel))
                return;

            _viewModel = viewModel;

            GridControl.ItemsSourceChanged += (a, b) =>
            {
                // The layout key is this view's full type name, the same key the save below uses,
                // so the two calls must stay matched.
                _layoutManager.TryRestoreLayout(this.GetType().FullName, GridControl);
            };

            _viewModel.Deactivated += (a, b) =>
            {
                _layoutManager.SaveLayout(this.GetType().FullName, GridControl);
                return Task.CompletedTask;
            };
        }

        public DevExpress.Xpf.Ribbon.RibbonControl Ribbon => MyRibbonControl;
    }
}
