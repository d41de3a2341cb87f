using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using DevExpress.Xpf.Ribbon;
using DocuBoard.WPF.Layout;
using DocuBoard.WPF.Views.WinUpdates.Models;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.WinUpdates.Views.Tabs.UpdateReportOverview
{
    /// <summary>
    /// Interaction logic for <see cref="UpdateReportOverviewView"/>
    /// </summary>
    public partial class UpdateReportOverviewView : UserControl, IHaveRibbonToMerge
    {
        #region Variables And Properties

        /// <summary>
        /// <see cref="ILayoutManager"/> used to manage the <see cref="Layout"/> of the <see cref="GridControl"/>
        /// </summary>
        private ILayoutManager _layoutManager;

        /// <inheritdoc />
        public RibbonControl Ribbon => MyRibbonControl;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for <see cref="UpdateReportOverviewView"/>
        /// </summary>
        public UpdateReportOverviewView()
        {
            DataContextChanged += OnDataContextChanged;
            InitializeComponent();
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
            if (DataContext is not UpdateReportOverviewViewModel)
            {
                return;
            }

            // The saved layout is applied to UpdateDetails under the view's type name.
            _layoutManager.TryRestoreLayout(GetType().Name, UpdateDetails);
        }
        #endregion

        private void UpdateDetails_OnDeserializing(object sender, DeserializingEventArgs e)
        {
            if (sender is TreeListControl treeList && treeList.DataContext is KbArticleModel model)
            {
                // Records which nodes are expanded, keyed by node content, before the layout is
                // restored; for nodes with the same content, the first such node is recorded.
                model.Children = treeList.Nodes.GetNodeListView().Nodes.GroupBy(x => (string)x.Content).ToDictionary(g => g.Key, g => g.First().VisualDataRow.IsExpanded);
            }
        }
    }
}
