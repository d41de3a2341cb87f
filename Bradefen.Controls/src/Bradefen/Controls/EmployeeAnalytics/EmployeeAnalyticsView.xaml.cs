/*
 * Code-behind that exposes the DataContext view model and ribbon, and rebuilds the view model's
 * selected employees whenever a tree node's check state changes.
 */
using Bradefen.Controls.Documentation.DataGridType;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using DevExpress.Xpf.Ribbon;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Bradefen.Controls.EmployeeAnalytics
{
    /// <summary>
    /// Interaction logic for EmployeeAnalyticsView.xaml
    /// </summary>
    public partial class EmployeeAnalyticsView : UserControl
    {
        /// <summary>
        /// Yields null when DataContext holds any other type.
        /// </summary>
        public EmployeeAnalyticsViewModel ViewModel { get => DataContext as EmployeeAnalyticsViewModel; }
        public RibbonControl Ribbon { get => RibbonControl; }
        public EmployeeAnalyticsView()
        {
            InitializeComponent();
        }

        private void TreeListView_NodeCheckStateChanged(object sender, TreeListNodeEventArgs e)
        {
            // Clears and refills the list from every checked item in EmployeeTree, so it mirrors
            // all current check states, not just the changed node.
            ViewModel.SelectedEmployeeTreeItems.Clear();
            ViewModel.SelectedEmployeeTreeItems.AddRange(ViewModel.EmployeeTree.Where(a => a.IsChecked).ToList());
            // Any check change turns report export off.
            ViewModel.CanExportReport = false;
        }
    }
}
