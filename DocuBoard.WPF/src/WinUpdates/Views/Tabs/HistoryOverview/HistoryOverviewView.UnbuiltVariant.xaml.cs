using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Layout;
using DocuBoard.WPF.Views.WinUpdates.Models;
using DocuBoard.WPF.Views.WinUpdates.Views.Tabs.DistinctUpdatesOverview;
using DocuBoard.WPF.Views.WinUpdates.Views.Tabs.UpdateReportOverview;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.HistoryOverview
{
    /// <summary>
    /// Interaction logic for <see cref="HistoryOverviewView"/>
    /// </summary>
    public partial class HistoryOverviewView : UserControl, IHaveRibbonToMerge
    {
        #region Variables And Properties

        /// <summary>
        /// ViewModel for this <see cref="HistoryOverviewView"/>
        /// </summary>
        private HistoryOverviewViewModel _viewModel;

        /// <summary>
        /// <see cref="ILayoutManager"/> used to manage the <see cref="Layout"/> of the <see cref="GridControl"/>
        /// </summary>
        private ILayoutManager _layoutManager;

        /// <inheritdoc />
        public RibbonControl Ribbon => MyRibbonControl;

        #endregion

        #region Constructor               

        /// <summary>
        /// Constructor for the <see cref="HistoryOverviewView"/>
        /// </summary>
        public HistoryOverviewView()
        {
            // The handler is attached before InitializeComponent, so a DataContext set while the
            // XAML loads is also caught.
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();
            // The layout manager is taken from the Caliburn.Micro IoC container, because the XAML
            // creates this control without constructor arguments.
            _layoutManager = Caliburn.Micro.IoC.Get<ILayoutManager>(null);
        }
        #endregion

        #region Functions

        /// <summary>
        /// Eventhandler for <see cref="DependencyObject.DataContextChanged"/>
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">Event arguments</param>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is not HistoryOverviewViewModel viewModel)
            {
                return;
            }

            _viewModel = viewModel;
            // The layout is stored under the type name, so every instance of this view shares one
            // saved grid layout.
            _layoutManager.TryRestoreLayout(GetType().Name, Updates);
        }

        private void BarItem_OnItemClick(object sender, ItemClickEventArgs e)
        {
            // The grid layout is saved only when the user clicks the ribbon button, never
            // automatically.
            _layoutManager.SaveLayout(GetType().Name, Updates);
        }

        #endregion
    }
}
