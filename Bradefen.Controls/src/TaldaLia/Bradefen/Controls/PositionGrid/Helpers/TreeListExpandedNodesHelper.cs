/*
 * Keeps the expanded state of TreeListView nodes and the IsExpanded value of their
 * ReceiptArticleViewModel contents in step, in both directions. From the view side, NodeChanged
 * events attach a property-changed handler to view models and copy a node's expansion into its
 * view model. From the model side, that handler copies IsExpanded back to the node found by
 * content. The inequality checks on both paths keep a change from being written back once both
 * sides agree. On detach, every view model in the tree is unsubscribed before the NodeChanged
 * handler is removed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.TreeList;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using TaldaLia.Bradefen.Controls.PositionGrid.ViewModels;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Helpers
{
    public class TreeListExpandedNodesHelper : Behavior<TreeListView>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.NodeChanged += AssociatedObjectOnNodeChanged;
        }

        protected override void OnDetaching()
        {
            // Walks the whole tree, not only the top-level nodes, because handlers were attached
            // to nested view models as well.
            foreach (var node in GetFullHierarchy(AssociatedObject.Nodes))
            {
                if (((TreeListNodeBase)node).Content is ReceiptArticleViewModel receipt)
                {
                    receipt.DeAttachToPropertyChanged(TreeItemOnPropertyChanged);
                }
            }

            base.OnDetaching();
            AssociatedObject.NodeChanged -= AssociatedObjectOnNodeChanged;
        }

        private void AssociatedObjectOnNodeChanged(object sender, TreeListNodeChangedEventArgs e)
        {
            // Changes to a node whose view model is updating its price are ignored entirely, so no
            // attaching, detaching or state copying happens for them.
            if (((TreeListNodeBase)e.Node).Content is ReceiptArticleViewModel articleViewModel && articleViewModel.IsPriceUpdating)
            {
                return;
            }

            // On Add or Expand the whole tree is rescanned. A view model with a non-null
            // IsExpanded gets the handler attached, and its stored state is pushed onto the node
            // only when AttachToPropertyChanged returns true. A null IsExpanded skips the call
            // entirely.
            if (e.ChangeType == NodeChangeType.Add || e.ChangeType == NodeChangeType.Expand)
            {
                foreach (var node in GetFullHierarchy(AssociatedObject.Nodes))
                {
                    if (((TreeListNodeBase)node).Content is ReceiptArticleViewModel receipt
                        && receipt.IsExpanded.HasValue
                        && receipt.AttachToPropertyChanged(TreeItemOnPropertyChanged))
                    {
                        ((TreeListNodeBase)node).IsExpanded = receipt.IsExpanded.GetValueOrDefault();
                    }
                }
            }
            else
            {
                if (((TreeListNodeBase)e.Node).Content is ReceiptArticleViewModel receipt
                    && receipt.IsExpanded.HasValue)
                {
                    switch (e.ChangeType)
                    {
                        case NodeChangeType.Remove:
                            receipt.DeAttachToPropertyChanged(TreeItemOnPropertyChanged);
                            break;
                        case NodeChangeType.Modify:
                            // This is a lifted comparison, so a model value of null counts as
                            // different from either node state.
                            if (receipt.IsExpanded != ((TreeListNodeBase)e.Node).IsExpanded)
                            {
                                receipt.IsExpanded = ((TreeListNodeBase)e.Node).IsExpanded;
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first and lazy: each node is yielded before its children, and the tree is read
        /// only as the caller enumerates.
        /// </summary>
        private IEnumerable<TreeListNode> GetFullHierarchy(IEnumerable<TreeListNode> nodes)
        {
            foreach (var node in nodes)
            {
                yield return node;
                foreach (var n in GetFullHierarchy(node.Nodes))
                {
                    yield return n;
                }
            }
        }

        private void TreeItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ReceiptArticleViewModel.IsExpanded))
            {
                var node = AssociatedObject.GetNodeByContent(sender);
                // A null IsExpanded also counts as different here and collapses the node, because
                // GetValueOrDefault turns it into false.
                if (node != null
                    && sender is ReceiptArticleViewModel receipt
                    && ((TreeListNodeBase)node).IsExpanded != receipt.IsExpanded)
                {
                    ((TreeListNodeBase)node).IsExpanded = receipt.IsExpanded.GetValueOrDefault();
                }
            }
        }
    }
}
