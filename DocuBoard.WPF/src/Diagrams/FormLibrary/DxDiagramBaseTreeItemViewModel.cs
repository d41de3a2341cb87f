using System.Collections.Specialized;
using System.Linq;
using System.Windows.Media;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Diagrams.FormLibrary
{
    /// <summary>
    /// A node of the form library tree: a category folder or a shape. A node added to Children
    /// gets this node as its Parent.
    /// </summary>
    public abstract class DxDiagramBaseTreeItemViewModel : PropertyChangedBase
    {
        protected DxDiagramBaseTreeItemViewModel()
        {
            Children.CollectionChanged += ChildrenOnCollectionChanged;
        }

        public string Name { get; set; }

        public ImageSource Icon { get; set; }

        public DxDiagramBaseTreeItemViewModel Parent { get; set; }

        public BindableCollection<DxDiagramBaseTreeItemViewModel> Children { get; } = new BindableCollection<DxDiagramBaseTreeItemViewModel>();

        protected virtual void ChildrenOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var child in e.NewItems?.OfType<DxDiagramBaseTreeItemViewModel>() ?? Enumerable.Empty<DxDiagramBaseTreeItemViewModel>())
            {
                child.Parent = this;
            }
        }
    }
}
