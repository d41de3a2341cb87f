/*
 * Keeps one ribbon, DashboardRibbon, showing the commands of the selected dashboard tab. Selecting
 * a tab that is a Screen subscribes to its ViewAttached event. When that view attaches, the
 * handler unsubscribes and merges the view's own ribbon, if it offers one through
 * IHaveRibbonToMerge. The same interface is implemented here, so an outer host can merge
 * DashboardRibbon in turn.
 */
using System.Windows.Controls;
using System.Windows.Markup;
using Caliburn.Micro;
using DevExpress.Xpf.Ribbon;
using Zenvirix.DevExpressControls.Interfaces;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    public partial class DashboardMainView : UserControl, IHaveRibbonToMerge
    {
        private RibbonControl _lastMerged;

        public DashboardMainView()
        {
            InitializeComponent();
            Items.SelectionChanged += ItemsOnSelectionChanged;
        }

        private void ItemsOnSelectionChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
        {
            if (!(Items.SelectedItem is Screen screen))
            {
                return;
            }

            screen.ViewAttached += TiOnViewAttached;
        }

        private void TiOnViewAttached(object sender, ViewAttachedEventArgs viewAttachedEventArgs)
        {
            if (!(sender is Screen screen))
            {
                return;
            }

            screen.ViewAttached -= TiOnViewAttached;
            var ribbonToMerge = viewAttachedEventArgs.View as IHaveRibbonToMerge;
            SetRibbon(ribbonToMerge);
        }

        private void SetRibbon(IHaveRibbonToMerge ribbonToMerge)
        {
            // UnMerge runs first in every case, so a tab whose view has no ribbon leaves the
            // dashboard ribbon with only its own items.
            Ribbon.UnMerge();

            if (ribbonToMerge?.Ribbon != null)
            {
                _lastMerged = ribbonToMerge.Ribbon;
                Ribbon.Merge(ribbonToMerge.Ribbon);
            }
        }

        public RibbonControl Ribbon => DashboardRibbon;
    }
}
