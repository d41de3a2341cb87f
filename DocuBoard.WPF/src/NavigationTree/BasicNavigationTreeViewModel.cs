using System.Collections.Specialized;
using Caliburn.Micro;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows;

namespace DocuBoard.WPF.Views.NavigationTree
{
    /// <summary>
    /// Holds the root items and the current selection; every item added is given a back reference
    /// to this tree.
    /// </summary>
    public class BasicNavigationTreeViewModel : PropertyChangedBase
    {
        public BasicNavigationTreeViewModel()
        {
            // The handler is attached to this first collection only; assigning TreeItems a new
            // collection later leaves its items without the NavigationTree link.
            this.TreeItems = new BindableCollection<TreeItemViewModel>();
            this.TreeItems.CollectionChanged += TreeItemsOnCollectionChanged;
        }

        private BindableCollection<TreeItemViewModel> _treeItems;
        private TreeItemViewModel _selectedTreeItemViewModel;

        public BindableCollection<TreeItemViewModel> TreeItems
        {
            get => _treeItems;
            set => Set(ref _treeItems, value);
        }

        // saves the currently selected treeItem in the TreeView
        // handles a new TreeItem selected when the last one is being edited
        public TreeItemViewModel SelectedTreeItemViewModel
        {
            get => _selectedTreeItemViewModel;

            set
            {
                // Don't allow the selected item to change when there is something being edited
                if (_selectedTreeItemViewModel == value || _selectedTreeItemViewModel?.AllowContentToChange == false)
                {
                    return;
                }

                _selectedTreeItemViewModel = value;
                NotifyOfPropertyChange(nameof(SelectedTreeItemViewModel));
            }
        }

        /// <summary>
        /// This method needs to be used to make a TreeItem selected if it has been selected somewhere else.
        /// </summary>
        /// <param name="treeItemViewModel">The selected treeItem</param>
        public void SetSelectedTreeItemViewModel(TreeItemViewModel treeItemViewModel)
        {
            // Writes the field directly, skipping the edit guard and sending no change notice, so
            // bindings do not refresh.
            _selectedTreeItemViewModel = treeItemViewModel;
        }

        #region Events
        private void TreeItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Remove and reset changes have no new items and need no linking.
            if (e.NewItems == null)
                return;

            foreach (TreeItemViewModel item in e.NewItems)
            {
                // Removed items keep their NavigationTree reference.
                item.NavigationTree = this;
            }
        }
        #endregion

    }
}
