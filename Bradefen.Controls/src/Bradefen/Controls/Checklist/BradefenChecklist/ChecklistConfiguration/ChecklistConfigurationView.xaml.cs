/*
 * Code-behind for a checklist configuration control; its two bar-item click handlers expand or
 * collapse all nodes of TreeView.
 */
using DevExpress.Xpf.Bars;
using System.Windows.Controls;

namespace Bradefen.Controls.Checklist.BradefenChecklist.ChecklistConfiguration;

public partial class ChecklistConfigurationView : UserControl
{
    public ChecklistConfigurationView()
    {
        // This must run before either handler, since it loads the markup that assigns TreeView.
        InitializeComponent();
    }

    private void ExpandAllNodes(object sender, ItemClickEventArgs e)
    {
        TreeView.ExpandAllNodes();
    }

    private void CollapseAllNodes(object sender, ItemClickEventArgs e)
    {
        TreeView.CollapseAllNodes();
    }
}
