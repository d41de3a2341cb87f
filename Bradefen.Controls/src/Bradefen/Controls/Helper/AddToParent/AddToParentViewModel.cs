/*
 * Holds the choice of where a new item is added: the root, the grandparent or the parent.
 * Initialize takes a flag combination of allowed targets and sets a visibility for each option. It
 * also preselects one option and shows the selection grid only when more than one option is
 * allowed. It returns the same instance so the call can be chained. The parent and grandparent
 * names are kept as bindable properties.
 */
using System.Windows;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Helper.AddToParent
{
    public class AddToParentViewModel : ViewModelBase
    {
        public AddToParentViewModel Initialize(AddToSelectedType canAddToTypes, string parentName, string grandParentName)
        {
            ParentName = parentName;
            GrandParentName = grandParentName;
            var count = 0;
            // The checks run in Root, GrandParent, Parent order, and each allowed target
            // overwrites SelectedType, so the last allowed one wins. For example, Root|Parent ends
            // with Parent selected.
            if ((canAddToTypes & AddToSelectedType.Root) == AddToSelectedType.Root)
            {
                count++;
                SelectedType = AddToSelectedType.Root;
                CanAddToRoot = Visibility.Visible;
            }
            else
            {
                CanAddToRoot = Visibility.Collapsed;
            }
            if ((canAddToTypes & AddToSelectedType.GrandParent) == AddToSelectedType.GrandParent)
            {
                count++;
                SelectedType = AddToSelectedType.GrandParent;
                CanAddToGrandParent = Visibility.Visible;
            }
            else
            {
                CanAddToGrandParent = Visibility.Collapsed;
            }
            if ((canAddToTypes & AddToSelectedType.Parent) == AddToSelectedType.Parent)
            {
                count++;
                SelectedType = AddToSelectedType.Parent;
                CanAddToParent = Visibility.Visible;
            }
            else
            {
                CanAddToParent = Visibility.Collapsed;
            }
            // The grid appears only when there is a real choice. Root|Parent gives a count of 2
            // and Visible, while Parent alone gives 1 and Collapsed. With no flags the count is 0,
            // every option collapses, and SelectedType keeps its previous value.
            GridVisibility = count > 1 ? Visibility.Visible : Visibility.Collapsed;


            return this;
        }


        private AddToSelectedType _selectedType;
        public AddToSelectedType SelectedType
        {
            get { return _selectedType; }
            set { SetProperty(ref _selectedType, value, () => SelectedType); }
        }

        /// <summary>
        /// Visible only when Initialize found at least two allowed targets.
        /// </summary>
        private Visibility _gridVisibility;
        public Visibility GridVisibility
        {
            get { return _gridVisibility; }
            set { SetProperty(ref _gridVisibility, value, () => GridVisibility); }
        }

        private Visibility _canAddToRoot;
        public Visibility CanAddToRoot
        {
            get { return _canAddToRoot; }
            set { SetProperty(ref _canAddToRoot, value, () => CanAddToRoot); }
        }

        private Visibility _canAddToParent;
        public Visibility CanAddToParent
        {
            get { return _canAddToParent; }
            set { SetProperty(ref _canAddToParent, value, () => CanAddToParent); }
        }

        private Visibility _canAddToGrandParent;
        public Visibility CanAddToGrandParent
        {
            get { return _canAddToGrandParent; }
            set { SetProperty(ref _canAddToGrandParent, value, () => CanAddToGrandParent); }
        }

        private string _parentName;
        public string ParentName
        {
            get { return _parentName; }
            set { SetProperty(ref _parentName, value, () => ParentName); }
        }

        private string _grandParentName;
        public string GrandParentName
        {
            get { return _grandParentName; }
            set { SetProperty(ref _grandParentName, value, () => GrandParentName); }
        }
    }
}
