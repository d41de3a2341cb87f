/*
 * Base view model for a node in the device tree. Subclasses supply the caption and icon, and may
 * add extra searchable text. The base keeps each node's Children collection and links every child
 * added to it back to its Parent. The constructor starts every node with an empty collection, so
 * Children is non-null unless a caller assigns null.
 */
using DevExpress.Mvvm;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Media;

namespace BrimeVanDeviceTree.BrimeVanDeviceTreeControl
{
    public abstract class TreeItemViewModel : ViewModelBase
    {
        private TreeItemViewModel _parent;
        private ObservableCollection<TreeItemViewModel> _children;
        public abstract string DisplayText { get; }

        public virtual string CustomSearchData
        {
            get { return null; }
        }
        public abstract ImageSource Image { get; }
        public TreeItemViewModel Parent { get => _parent; set => SetProperty(ref _parent, value, () => Parent); }

        public ObservableCollection<TreeItemViewModel> Children
        {
            get => _children;
            set
            {
                var oldObservable = _children;
                bool isChanged = _children != value;
                if (isChanged)
                {
                    SetProperty(ref _children, value, () => Children);
                }
                // Swapping collections moves the CollectionChanged subscription from the old
                // collection to the new one. Items already inside the new collection get no Parent
                // assignment; only later additions do.
                if (isChanged)
                {
                    if(Children != null)
                    {
                        Children.CollectionChanged += ChildrenChanged;
                    }
                    if(oldObservable != null)
                    {
                        oldObservable.CollectionChanged -= ChildrenChanged;
                    }
                }
            }
        }
        protected TreeItemViewModel()
        {
            Children = new ObservableCollection<TreeItemViewModel>();
        }

        /// <summary>
        /// Only added items are handled, so removing a child or resetting the collection leaves
        /// that child's Parent unchanged.
        /// </summary>
        private void ChildrenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems is null)
                return;
            foreach (var child in e.NewItems.OfType<TreeItemViewModel>())
            {
                child.Parent = this;
            }
        }
    }
}
