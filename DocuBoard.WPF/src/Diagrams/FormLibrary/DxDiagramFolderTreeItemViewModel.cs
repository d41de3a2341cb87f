using System;
using System.Collections.Specialized;

namespace DocuBoard.WPF.Views.Diagrams.FormLibrary
{
    /// <summary>
    /// A category folder of the form library tree. When its last child goes, it takes itself out
    /// of the tree through the given action.
    /// </summary>
    public class DxDiagramFolderTreeItemViewModel : DxDiagramBaseTreeItemViewModel
    {
        private readonly Action<DxDiagramBaseTreeItemViewModel> _removeWhenEmpty;

        public DxDiagramFolderTreeItemViewModel(string name, Action<DxDiagramBaseTreeItemViewModel> removeWhenEmpty, DxDiagramFormManagementViewModel management)
        {
            Name = name;
            _removeWhenEmpty = removeWhenEmpty;
        }

        protected override void ChildrenOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            base.ChildrenOnCollectionChanged(sender, e);
            if (e.Action == NotifyCollectionChangedAction.Remove && Children.Count == 0)
            {
                _removeWhenEmpty?.Invoke(this);
            }
        }
    }
}
