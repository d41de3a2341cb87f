/*
 * Tree nodes for checklist categories that track unsaved edits, where a successful change to a
 * node's name, icon or description raises NeedSaved through the SetProperty result. A category
 * node is filled from its DTO by Initialize, which clears the flag afterwards, and GetCategory
 * writes the edited values back into that same DTO before returning it.
 */
using Bradefen.Core.Mvvm;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Checklist.BradefenChecklist.TreeViewModels
{
    /// <summary>
    /// Base tree node with a name and child nodes; because a changed Name sets NeedSaved, a node
    /// built with a non-null name starts with NeedSaved true.
    /// </summary>
    public class ChecklistBaseTreeItem : BindableBase
    {
        private string _name;
        private BradefenObservableCollection<ChecklistBaseTreeItem> _children;
        private bool _needSaved;
        public string Name
        {
            get { return _name; }
            set
            {
                if (SetProperty(ref _name, value, () => Name))
                    NeedSaved = true;
            }
        }

        /// <summary>
        /// Cleared by Initialize in ChecklistCategoryTreeItem; nothing in the base class clears it.
        /// </summary>
        public bool NeedSaved
        {
            get { return _needSaved; }
            set { SetProperty(ref _needSaved, value, () => NeedSaved); }
        }
        public BradefenObservableCollection<ChecklistBaseTreeItem> Children
        {
            get { return _children; }
            set { SetProperty(ref _children, value, () => Children); }
        }

        public ChecklistBaseTreeItem(string name)
        {
            Children = new BradefenObservableCollection<ChecklistBaseTreeItem>();
            Name = name;
        }
    }
    public class ChecklistCategoryTreeItem : ChecklistBaseTreeItem
    {
        private RBChecklistVirtualObjectCategoryDTO _category;
        private byte[] _icon;
        private string _categoryDescription;
        private string _displayText;

        public RBChecklistVirtualObjectCategoryDTO Category
        {
            get { return _category; }
            set { SetProperty(ref _category, value, () => Category); }
        }

        /// <summary>
        /// Unlike Name, Icon and CategoryDescription, a change here does not set NeedSaved.
        /// </summary>
        public string DisplayText
        {
            get { return _displayText; }
            set { SetProperty(ref _displayText, value, () => DisplayText); }
        }

        public byte[] Icon
        {
            get { return _icon; }
            set
            {
                if (SetProperty(ref _icon, value, () => Icon))
                    NeedSaved = true;
            }
        }

        public string CategoryDescription
        {
            get { return _categoryDescription; }
            set
            {
                if (SetProperty(ref _categoryDescription, value, () => CategoryDescription))
                    NeedSaved = true;
            }
        }

        public ChecklistCategoryTreeItem(RBChecklistVirtualObjectCategoryDTO category) : base(category.Name)
        {
            Initialize(category);
        }

        /// <summary>
        /// Copies the DTO's values into the node and resets NeedSaved last, because the setters
        /// above have just raised it, so loading never counts as an edit.
        /// </summary>
        public void Initialize(RBChecklistVirtualObjectCategoryDTO category)
        {
            Name = category.Name;
            Category = category;
            Icon = Category.Image;
            CategoryDescription = Category.Description;
            NeedSaved = false;
        }

        /// <summary>
        /// Writes the edited values into the stored DTO instance itself and returns it; NeedSaved
        /// is left as it was.
        /// </summary>
        public RBChecklistVirtualObjectCategoryDTO GetCategory()
        {
            Category.Name = Name;
            Category.Image = Icon;
            Category.Description = CategoryDescription;
            return Category;
        }
    }
}
