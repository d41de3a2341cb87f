/*
 * Builds a category tree from a flat list of category DTOs. Each item's children are the list
 * entries whose ParentI3D equals its own I3D, found by recursing into the same list. Each child
 * gets a back link through ParentCategory, and the category, selection, expansion, tool tip and
 * children properties raise PropertyChanged for bindings.
 */
#region

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Bradefen.Controls.Properties;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;

#endregion

namespace Bradefen.Controls.Checklist.Entities
{
    /// <summary>
    /// Derives from FrameworkElement. Accessed through this type, ToolTip is its own property and
    /// hides the inherited FrameworkElement.ToolTip, and PropertyChanged is its own event, separate
    /// from dependency-property changes.
    /// </summary>
    public class VirtualObjectCategoryTreeItem : FrameworkElement, INotifyPropertyChanged
    {
        private RBChecklistVirtualObjectCategoryDTO _category;
        private string _toolTip;
        private bool _isSelected;
        private bool _isExpanded;
        private ObservableCollection<VirtualObjectCategoryTreeItem> _children;

        public VirtualObjectCategoryTreeItem(RBChecklistVirtualObjectCategoryDTO category, List<RBChecklistVirtualObjectCategoryDTO> otherCategories)
        {
            Category = category;
            // Children is never null after construction; a category with no matching entries ends
            // up with an empty collection.
            Children = new ObservableCollection<VirtualObjectCategoryTreeItem>();

            // The full list is passed down unchanged, so each level scans all entries; choosing
            // the root category is left to the caller.
            foreach (var cat in otherCategories.Where(x => x.ParentI3D == category.I3D))
            {
                var child = new VirtualObjectCategoryTreeItem(cat, otherCategories);
                Children.Add(child);
                // The back link is set after Add, so anything observing Children sees the child
                // before its ParentCategory is set.
                child.ParentCategory = this;
            }
        }
        
        /// <summary>
        /// Plain auto-property without notification; it stays null unless a parent's constructor
        /// sets it.
        /// </summary>
        public VirtualObjectCategoryTreeItem ParentCategory { get; set; }
        
        public RBChecklistVirtualObjectCategoryDTO Category
        {
            get => _category;
            set
            {
                if (Equals(value, _category))
                {
                    return;
                }

                _category = value;
                OnPropertyChanged();
            }
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (value == _isExpanded)
                {
                    return;
                }

                _isExpanded = value;
                OnPropertyChanged();
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (value == _isSelected)
                {
                    return;
                }

                _isSelected = value;
                OnPropertyChanged();
            }
        }

        public string ToolTip
        {
            get => _toolTip;
            set
            {
                if (value == _toolTip)
                {
                    return;
                }

                _toolTip = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<VirtualObjectCategoryTreeItem> Children
        {
            get => _children;
            set
            {
                if (Equals(value, _children))
                {
                    return;
                }

                _children = value;
                OnPropertyChanged();
            }
        }

        #region INotify

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
