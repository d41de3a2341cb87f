/*
 * Code-behind for a tree-list view that adds keyboard expand and collapse: Left collapses and
 * Right expands the focused node. A key is handled only when it changes a node's state, so other
 * presses keep the control's default behaviour.
 */
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.Old
{
    public partial class AuthorisationAnalysisView
    {
        public AuthorisationAnalysisView()
        {
            InitializeComponent();
        }

        private void TreeListView_OnKeyUp(object sender, KeyEventArgs e)
        {
            var focusedNode = this.TreeListView.FocusedNode;
            // With no focused node or a leaf node, the event is left unhandled.
            if (focusedNode == null || !focusedNode.HasChildren) {
                return;
            }

            if (e.Key == Key.Left && focusedNode.IsExpanded)
            {
                focusedNode.IsExpanded = false;
                e.Handled = true;
            }
            else if (e.Key == Key.Right && !focusedNode.IsExpanded) {
                focusedNode.IsExpanded = true;
                e.Handled = true;
            }
        }
    }
}
