/*
 * Holds a list of tree items, created empty, that callers fill in order; the list itself cannot be
 * replaced from outside.
 */
using System.Collections.Generic;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis
{
    public class PermissionWay
    {
        public PermissionWay()
        {
            this.PermissonWayTreeItems = new List<TreeItemViewModel>();
        }

        public List<TreeItemViewModel> PermissonWayTreeItems { get; private set; }
    }
}
