/*
 * Node in a tree of app rights with a check state that cascades: checking a node checks all of its
 * descendants. CheckListItems applies a set of right ids to the tree, and GetCheckedRights
 * collects the checked ids back out.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.Entities
{
    public class RightTreeItemViewModel : PropertyChangedBase
    {
        private ObservableCollection<RightTreeItemViewModel> _children;
        private bool _isChecked;

        /// <summary>
        /// Each node scans the whole flat list for entries whose ParentI3D equals its own I3D and
        /// recurses into them, so children keep the list's order.
        /// </summary>
        public RightTreeItemViewModel(AppRightPreviewDTO right, List<AppRightPreviewDTO> rights)
        {
            Children = new ObservableCollection<RightTreeItemViewModel>();
            Right = right;
            foreach (var r in rights.Where(x => x.ParentI3D == right.I3D))
            {
                var query = new RightTreeItemViewModel(r, rights);
                Children.Add(query);
            }
        }

        /// <summary>
        /// The parent's setter first pushes its value down to all children, but the recursive call
        /// then overwrites each child with its own membership. The end state therefore matches
        /// toCheckI3Ds node by node.
        /// </summary>
        public void CheckListItems(List<int> toCheckI3Ds)
        {
            IsChecked = toCheckI3Ds.Contains(Right.I3D);
            Children.ForEach(x => x.CheckListItems(toCheckI3Ds));
        }

        public AppRightPreviewDTO Right { get; set; }

        public string DisplayName => Right.Text;

        public string Description => Right?.Description;

        public BitmapImage Icon => new BitmapImage(ResourceLinks.Lock);

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (value == _isChecked) return;
                _isChecked = value;
                NotifyOfPropertyChange(() => IsChecked);
                // Runs only on an actual change, so setting a node to its current value leaves its
                // children untouched.
                Children.ForEach(x => x.IsChecked = value);
            }
        }

        public ObservableCollection<RightTreeItemViewModel> Children
        {
            get => _children;
            set
            {
                if (Equals(value, _children)) return;
                _children = value;
                NotifyOfPropertyChange(() => Children);
            }
        }


        /// <summary>
        /// Pre-order walk that appends checked ids to the caller's list, parent before children.
        /// </summary>
        public void GetCheckedRights(List<int> checkedItems)
        {

            if (IsChecked)
            {
                checkedItems.Add(Right.I3D);
            }

            Children?.ForEach(x => x.GetCheckedRights(checkedItems));


        }
    }
}
