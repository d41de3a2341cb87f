/*
 * Code-behind for a tree view whose key-up handler makes Left collapse and Right expand the
 * focused node.
 */
using System.Windows.Input;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD;

public partial class ActiveDirectoryTreeView
{
    public ActiveDirectoryTreeView()
    {
        InitializeComponent();
    }

    private void TreeListView_OnKeyUp(object sender, KeyEventArgs e)
    {
        var focusedNode = TreeListView.FocusedNode;
        // Leaf or missing nodes are ignored, so arrow keys on them keep their default behaviour.
        if (focusedNode == null || !focusedNode.HasChildren)
        {
            return;
        }

        if (e.Key == Key.Left && focusedNode.IsExpanded)
        {
            focusedNode.IsExpanded = false;
            e.Handled = true;
        }
        else if (e.Key == Key.Right && !focusedNode.IsExpanded)
        {
            focusedNode.IsExpanded = true;
            e.Handled = true;
        }
    }
}
