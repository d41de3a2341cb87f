using System.Windows;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Charts;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Layout;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DistinctUpdatesOverview
{
    /// <summary>
    ///     Interaction logic for <see cref="DistinctUpdatesOverviewView"/>
    /// </summary>
    public partial class DistinctUpdatesOverviewView : IHaveRibbonToMerge
    {
        #region Variables And Properties

        /// <summary>
        ///     ViewModel for <see cref="DistinctUpdatesOverviewView" />
        /// </summary>
        private DistinctUpdatesOverviewViewModel _viewModel;
        /// <summary>
        /// <see cref="ILayoutManager"/> used to manage the <see cref="Layout"/> of the <see cref="GridControl"/>
        /// </summary>
        private ILayoutManager _layoutManager;

        /// <inheritdoc />
        public RibbonControl Ribbon => MyRibbonControl;

        #endregion

        #region Constructor

        /// <summary>
        ///     Constructor for <see cref="DistinctUpdatesOverviewView" />
        /// </summary>
        public DistinctUpdatesOverviewView()
        {
            // Attached before InitializeComponent, so a DataContext assigned during loading still
            // restores the layout.
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();
            _layoutManager = Caliburn.Micro.IoC.Get<ILayoutManager>(null);
        }
        #endregion

        #region Functions

        /// <summary>
        ///     Eventhandler for <see cref="DependencyObject.DataContextChanged" />
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is not DistinctUpdatesOverviewViewModel viewModel)
            {
                return;
            }

            _viewModel = viewModel;

            // The layout key is the view's type name, so it cannot clash with the keys of the
            // other overview views.
            _layoutManager.TryRestoreLayout(GetType().Name, Updates);
        }
        private void BarItem_OnItemClick(object sender, ItemClickEventArgs e)
        {
            // The layout is saved only on the ribbon click; column changes the user makes are not
            // saved otherwise.
            _layoutManager.SaveLayout(GetType().Name, Updates);
        }

        #endregion
    }
}
