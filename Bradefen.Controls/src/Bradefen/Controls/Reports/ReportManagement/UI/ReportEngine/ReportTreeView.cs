/*
 * A TreeView that wraps each generated item in a ReportTreeViewItem. Items that already are
 * ReportTreeViewItems are used directly.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine
{
    public class ReportTreeView : TreeView
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new ReportTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is ReportTreeViewItem;
        }
    }

}
