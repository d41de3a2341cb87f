/*
 * Holds one checklist entry as a tree of view models, built from a DTO tree and written back with
 * GetChecklistItem. Each node reports edits either to a ChecklistTreeItem (tree view constructor)
 * or to a ChecklistObjectDetailViewModel (detail constructor), which decides whether NeedSaved or
 * NeedToSave is raised. Duration and State flow upward: a child's setter recalculates its parent's
 * value from all of the parent's children, and the parent's setter repeats that one level higher.
 * The Children setter keeps Parent links, so items added later also point at their owner.
 */
using Bradefen.Controls.Checklist.BradefenChecklist.ChecklistSelection;
using Bradefen.Controls.Checklist.BradefenChecklist.TreeViewModels;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Interfaces.ChecklistArea;
using TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bradefen.Controls.Checklist.BradefenChecklist.ViewModels
{
    public class BradefenChecklistItemViewModel : BindableBase
    {
        private ChecklistTreeItem _treeItem;

        private BradefenChecklistItemDTO _checklistItem;
        private BradefenChecklistItemViewModel _parent;
        private ObservableCollection<BradefenChecklistItemViewModel> _children;
        private string _description;

        private string _internalNote;

        private string _displayName;

        private int _duration;

        private EmployeePreviewDTO _editor;
        private bool _durationIsReadOnlyEdit;

        private bool _isNewADHOC;
        private ChecklistObjectDetailViewModel _detailViewModel;

        private BradefenChecklistItemState _state;

        private bool _hasRight;

        /// <summary>
        /// Description as first loaded; Description edits mark the tree item only when they differ
        /// from it.
        /// </summary>
        private string _orginalDescription;

        public ChecklistTreeItem TreeItem
        {
            get { return _treeItem; }
            set { SetProperty(ref _treeItem, value, () => TreeItem); }
        }

        public ChecklistObjectDetailViewModel DetailViewModel
        {
            get { return _detailViewModel; }
            set { SetProperty(ref _detailViewModel, value, () => DetailViewModel); }
        }

        public BradefenChecklistItemViewModel Parent
        {
            get { return _parent; }
            set { SetProperty(ref _parent, value, () => Parent); }
        }


        public BradefenChecklistItemDTO ChecklistItem
        {
            get { return _checklistItem; }
            set { SetProperty(ref _checklistItem, value, () => ChecklistItem); }
        }

        public bool DurationIsReadOnlyEdit
        {
            get { return _durationIsReadOnlyEdit; }
            set { SetProperty(ref _durationIsReadOnlyEdit, value, () => DurationIsReadOnlyEdit); }
        }

        public bool IsNewADHOC
        {
            get { return _isNewADHOC; }
            set { SetProperty(ref _isNewADHOC, value, () => IsNewADHOC); }
        }

        public bool HasRight
        {
            get { return _hasRight; }
            set { SetProperty(ref _hasRight, value, () => HasRight); }
        }

        public int Duration
        {
            get { return _duration; }
            set
            {
                // On a change the parent's Duration becomes the sum of its children, e.g. children
                // of 10 and 20 give 30, and that assignment repeats the step one level up; the
                // tree item or detail view model then recalculates its minute total and is marked
                // for saving.
                if (SetProperty(ref _duration, value, () => Duration))
                {
                    if (Parent != null)
                    {
                        Parent.DurationIsReadOnlyEdit = Parent?.Children != null || Parent?.Children.Count != 0;
                        Parent.Duration = Parent?.Children.Sum(x => x.Duration) ?? 0;
                    }

                    if (TreeItem != null)
                    {
                        TreeItem.CalculateDurationInMinutes();
                        TreeItem.NeedSaved = true;
                    }

                    if (DetailViewModel != null)
                    {
                        DetailViewModel.CalculateDurationInMinutes();
                        DetailViewModel.Config.NeedToSave = true;
                    }
                }
            }
        }
        /// <summary>
        /// Dotted path of order numbers from the root, e.g. a child with order 3 under a parent
        /// shown as "2" gives "2.3"; a root item gives just its own number.
        /// </summary>
        public string OrderNumber
        {
            get
            {
                return (Parent != null ? Parent?.OrderNumber + "." : "") + ChecklistItem.OrderNumber;
            }
        }
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (SetProperty(ref _displayName, value, () => DisplayName))
                {
                    if (TreeItem != null)
                        TreeItem.NeedSaved = true;
                }
            }
        }

        public EmployeePreviewDTO Editor
        {
            get { return _editor; }
            set
            {
                if (SetProperty(ref _editor, value, () => Editor) && TreeItem != null)
                    TreeItem.NeedSaved = true;
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                // The first change seen while a tree item is attached records the baseline; later
                // changes mark the tree item only when the text differs from it, and returning to
                // the original text does not clear a flag already raised.
                if (SetProperty(ref _description, value, () => Description) && TreeItem != null)
                {
                    if (_orginalDescription == null)
                    {
                        _orginalDescription = Description;
                    }
                    else if (!_orginalDescription.Equals(Description))
                    {
                        TreeItem.NeedSaved = true;
                    }
                }
            }
        }

        public string InternalNote
        {
            get { return _internalNote; }
            set
            {
                if (SetProperty(ref _internalNote, value, () => InternalNote))
                {

                    if (TreeItem != null)
                        TreeItem.NeedSaved = true;

                    if (DetailViewModel != null)
                    {
                        DetailViewModel.Config.NeedToSave = true;
                    }
                }
            }
        }

        public BradefenChecklistItemState State
        {
            get { return _state; }
            set
            {
                // The parent is recalculated even when the value is unchanged, since the
                // SetProperty result is not checked here.
                SetProperty(ref _state, value, () => State);
                if (Parent != null)
                {
                    Parent.HasRight = Parent?.Children == null && !(Parent?.Children.Count != 0);

                    // A parent is IsDone when none of its children is IsOpen, otherwise IsOpen;
                    // e.g. two done children and one open child give IsOpen, and setting it runs
                    // this setter for the parent, so the result climbs to the root.
                    Parent.State = Parent.Children.Count(x => x.State != BradefenChecklistItemState.IsOpen) ==
                                   Parent.Children.Count()
                        ? BradefenChecklistItemState.IsDone
                        : BradefenChecklistItemState.IsOpen;

                    if (DetailViewModel != null)
                    {
                        DetailViewModel.Config.NeedToSave = true;
                    }
                }

                if (DetailViewModel != null)
                {
                    DetailViewModel.Config.NeedToSave = true;
                }
            }
        }

        public ObservableCollection<BradefenChecklistItemViewModel> Children
        {
            get { return _children; }
            set
            {
                // Every item in a newly assigned collection gets this view model as Parent, and
                // the handler repeats that after each change so added items are linked too.
                if (SetProperty(ref _children, value, () => Children))
                {
                    Children.ForEach(x => x.Parent = this);
                    Children.CollectionChanged += (sender, args) => Children?.ForEach(x => x.Parent = this);
                }
            }
        }



        /// <summary>
        /// Constructor used in the tree view. Children are sorted by OrderNumber and share this
        /// item's TreeItem. State is taken from the DTO only for leaves, and a parent's state is
        /// worked out from its children once they are all added.
        /// </summary>
        public BradefenChecklistItemViewModel(BradefenChecklistItemDTO checklistItem, BradefenChecklistItemViewModel parent, ChecklistTreeItem treeItem)
        {
            TreeItem = treeItem;
            Children = new ObservableCollection<BradefenChecklistItemViewModel>();
            ChecklistItem = checklistItem;
            Parent = parent;
            DisplayName = checklistItem.Caption;
            Description = checklistItem.Description;
            // The loaded description becomes the comparison point for later edits.
            _orginalDescription = Description ?? string.Empty;
            InternalNote = checklistItem.InternalNote;

            if (ChecklistItem?.ChecklistItems != null)
                Children.AddRange(
                    ChecklistItem.ChecklistItems.OrderBy(f => f.OrderNumber)
                        .Select(x => new BradefenChecklistItemViewModel(x, this, TreeItem)));

            // While Children was being filled, each child's Duration setter may have pushed a sum
            // into this item before all children were in place, so both values are worked out
            // again here from the full list.
            if (Children.Count() == 0)
            {
                Duration = checklistItem.DurationTime;
                State = checklistItem.State;
            }
            else
            {
                Duration = Children.Sum(x => x.Duration);
                State = Children.Count(x => x.State != BradefenChecklistItemState.IsOpen) ==
                                   Children.Count()
                        ? BradefenChecklistItemState.IsDone
                        : BradefenChecklistItemState.IsOpen;
            }

            // Resolves the DTO's editor to the entry in the config's Employees list with the same
            // I3D; with no match, or no editor in the DTO, Editor is null.
            Editor = ChecklistItem.Editor != null ? TreeItem?.Config?.Employees.FirstOrDefault(x => x.I3D == ChecklistItem.Editor?.I3D) : null;
        }

        /// <summary>
        /// Constructor used by the detail view: children are built in the DTO's order, State is set
        /// before they exist, and the description baseline stays null, which the Description setter
        /// never reads here because no TreeItem is attached.
        /// </summary>
        public BradefenChecklistItemViewModel(BradefenChecklistItemDTO checklistItem, BradefenChecklistItemViewModel parent, ChecklistObjectDetailViewModel detailViewModel)
        {
            DetailViewModel = detailViewModel;
            Children = new ObservableCollection<BradefenChecklistItemViewModel>();
            ChecklistItem = checklistItem;
            Parent = parent;
            DisplayName = checklistItem.Caption;
            Description = checklistItem.Description;
            _orginalDescription = null;
            InternalNote = checklistItem.InternalNote;
            State = checklistItem.State;

            if (ChecklistItem?.ChecklistItems != null)
                Children.AddRange(ChecklistItem.ChecklistItems.Select(x =>
                    new BradefenChecklistItemViewModel(x, this, DetailViewModel)));

            if (Children.Count() == 0)
            {
                Duration = checklistItem.DurationTime;
                State = checklistItem.State;
            }
            else
            {
                Duration = Children.Sum(x => x.Duration);
                State = Children.Count(x => x.State != BradefenChecklistItemState.IsOpen) ==
                                   Children.Count()
                        ? BradefenChecklistItemState.IsDone
                        : BradefenChecklistItemState.IsOpen;
            }

            Editor = ChecklistItem.Editor != null ? DetailViewModel?.Config?.Employees.FirstOrDefault(x => x.I3D == ChecklistItem.Editor?.I3D) : null;

            // Only leaves get HasRight here, and only when they have no editor or the editor is
            // the current user.
            if ((Editor == null || Editor.I3D == DetailViewModel?.Config?.CurrentUser?.I3D) && Children.Count() == 0)
                HasRight = true;

            // Marks the item as new ad hoc when the first log entry for the IsAdHoc property was
            // changed by the current user.
            if (DetailViewModel?.Config?.CurrentUser?.I3D == _checklistItem.BradefenChecklistItemLogs.FirstOrDefault(x => x.Property.Equals("IsAdHoc"))?.ChangedBy?.I3D)
                IsNewADHOC = true;
        }

        /// <summary>
        /// A leaf whose editor is empty or the current user gets HasRight, an item with another
        /// editor loses it, and a parent with no editor or the current user as editor keeps its
        /// previous value. State comes from the DTO for a leaf and from the children otherwise, and
        /// propagates upward through the setter.
        /// </summary>
        public void RefreshState()
        {
            if (Editor == null || Editor.I3D == DetailViewModel?.Config?.CurrentUser?.I3D)
            {
                if (Children.Count() == 0)
                    HasRight = true;
            }
            else
            {
                HasRight = false;
            }

            State = Children.Count() == 0 ? ChecklistItem.State :
                            Children.Count(x => x.State != BradefenChecklistItemState.IsOpen) ==
                                   Children.Count()
                        ? BradefenChecklistItemState.IsDone
                        : BradefenChecklistItemState.IsOpen;
        }

        /// <summary>
        /// Writes the values back into the stored DTO, recursing so each child list is rebuilt from
        /// the child view models, and returns that same DTO instance.
        /// </summary>
        public BradefenChecklistItemDTO GetChecklistItem()
        {
            ChecklistItem.InternalNote = InternalNote;
            // A blank name is replaced before saving, e.g. "Check 2.3" for order path 2.3; this
            // goes through the setter, so an attached tree item is marked as well.
            if (string.IsNullOrWhiteSpace(DisplayName))
            {
                DisplayName = "Check " + OrderNumber;
            }

            ChecklistItem.Caption = DisplayName;
            ChecklistItem.Description = Description;
            ChecklistItem.DurationTime = Duration;
            ChecklistItem.Editor = Editor;
            ChecklistItem.State = State;
            ChecklistItem.ChecklistItems = Children.Select(x => x.GetChecklistItem()).ToList();
            return ChecklistItem;
        }

        public override string ToString()
        {
            // E.g. "Nr. 2.3 - " followed by the display name.
            return "Nr. " + OrderNumber + " - " + DisplayName;
        }
    }
}
