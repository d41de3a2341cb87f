/*
 * Wraps one checklist workstep DTO as a node in a tree of bindable rows. A step that owns a
 * sub-workplan (StepWorkplan) gets one child node per workstep of that sub-workplan. Children
 * point back through Parent, which yields the dotted OrderNumber and lets a checked change climb
 * upward: each node listens to its own IsChecked and asks its parent to recompute IsChecked as
 * all-children-checked. When autosave is on and a connector is given, every notification raised
 * after construction copies the row's values into the DTO and hands it to the connector.
 */
#region

using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Bradefen.Controls.Checklist.Interfaces;
using Bradefen.Controls.Properties;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work;
using DevExpress.Mvvm.Native;

#endregion

namespace Bradefen.Controls.Checklist.Entities
{
    public class GridWorkstep : INotifyPropertyChanged
    {
        private ObservableCollection<GridWorkstep> _children;

        private string _description;
        private string _notice;
        private string _displayName;
        private bool _isChecked;
        private bool _isExpanded;
        private RBChecklistWorkstepDTO _workstep;
        private GridWorkstep _parent;
        private IChecklistConnector _checklistConnector;
        private bool _autoSave;
        /// <summary>
        /// Stays false while the constructor assigns initial values, so those assignments raise
        /// notifications but never save.
        /// </summary>
        private bool _inizilazed;

        public GridWorkstep(RBChecklistWorkstepDTO workstep, bool autosave = false, IChecklistConnector checklistConnector = null)
        {
            _inizilazed = false;
            // The Workstep setter fills DisplayName and Description from the step; the branch
            // below overwrites them with the sub-workplan's values when one exists. The connector
            // and autosave flag are still unset at this point, which also keeps this assignment
            // from saving.
            Workstep = workstep;
            _checklistConnector = checklistConnector;
            _autoSave = autosave;

            if (workstep.StepWorkplan != null)
            {
                // Children are built recursively before this node can act as their parent; the
                // Children setter then assigns this node as Parent of each one.
                Children = new ObservableCollection<GridWorkstep>(workstep.StepWorkplan.Worksteps.Select(x => new GridWorkstep(x, autosave, checklistConnector)));
                DisplayName = workstep.StepWorkplan.Name;
                Description = workstep.StepWorkplan.Description;
                Notice = workstep.Notice;
            }
            else
            {
                DisplayName = Workstep.Name;
                Description = workstep.Description;
                Notice = workstep.Notice;
            }

            IsExpanded = true;
            // A null Finished counts as unchecked.
            IsChecked = workstep.Finished.GetValueOrDefault();
            
            // Subscribed only after the initial IsChecked is set, so constructing a node never
            // triggers parent validation.
            PropertyChanged += OnPropertyChanged;
            _inizilazed = true;
        }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (value == _isChecked)
                {
                    return;
                }

                _isChecked = value;
                OnPropertyChanged();
            }
        }

        public int Duration
        {
            get
            {
                // Worked example: a step of 10 minutes whose sub-workplan adds 5, with two
                // children of 3 and 4, gives 10 + 5 + 3 + 4 = 22. Child durations are computed the
                // same way recursively, and any missing value counts as 0.
                return (Workstep?.StepWorkplan?.DurationMinutes ?? 0) + (Workstep?.DurationMinutes ?? 0) + (Children?.Sum(x => x.Duration) ?? 0);
            }
        }

        public string DisplayName
        {
            get => _displayName;
            set
            {
                if (value == _displayName)
                {
                    return;
                }

                _displayName = value;
                OnPropertyChanged();
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (value == _description)
                {
                    return;
                }

                _description = value;
                OnPropertyChanged();
            }
        }

        public string Notice
        {
            get => _notice;
            set
            {
                if (value == _notice)
                {
                    return;
                }

                _notice = value;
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

        public ObservableCollection<GridWorkstep> Children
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
                
                // Every current item gets this node as Parent, and the CollectionChanged handler
                // repeats this for items added or replaced later.
                _children.ForEach(x => x.Parent = this);
                
                _children.CollectionChanged += (sender, args) =>
                {
                    _children?.ForEach(x => x.Parent = this);
                };
            }
        }

        /// <summary>
        /// Example: a step numbered 3 under a parent whose OrderNumber is "2" reads "2.3"; a step
        /// without a parent reads just "3".
        /// </summary>
        public string OrderNumber => (Parent != null ? Parent?.OrderNumber + "." : "") + Workstep.OrderNumber.ToString();

        public GridWorkstep Parent
        {
            get => _parent;
            set
            {
                if (Equals(value, _parent))
                {
                    return;
                }

                _parent = value;
                OnPropertyChanged();
                // OrderNumber and Duration are computed, so a parent change raises their notices
                // by hand. With autosave on, each of these three notifications also calls
                // SaveWorkstep.
                OnPropertyChanged(nameof(OrderNumber));
                OnPropertyChanged(nameof(Duration));
            }
        }

        public RBChecklistWorkstepDTO Workstep
        {
            get => _workstep;
            set
            {
                if (Equals(value, _workstep))
                {
                    return;
                }

                _workstep = value;

                if (Workstep.StepWorkplan != null)
                {
                    Workstep = Workstep;
                }

                DisplayName = Workstep.Name;
                Description = Workstep.Description;
                OnPropertyChanged();
            }
        }

        #region INotify

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        
        /// <summary>
        /// Handles this node's own PropertyChanged. An IsChecked change makes the parent recompute,
        /// which raises the parent's IsChecked in turn, and this climbs until a value stays the
        /// same or there is no parent.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == nameof(IsChecked))
            {
                Parent?.ValidateIsChecked();
            }
        }

        public void ValidateIsChecked()
        {
            // Steps without sub-workplan worksteps are leaves and keep whatever value was set on
            // them; the Count check also stops All from returning true for an empty list.
            if (Workstep?.StepWorkplan?.Worksteps == null || Workstep.StepWorkplan.Worksteps.Count == 0)
            {
                return;
            }

            IsChecked = Children.All(x => x.IsChecked);
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

            // Runs after every notification, so any property change on an initialized node with
            // autosave and a connector is saved immediately.
            SaveWorkstep();
        }

        public void SaveWorkstep()
        {
            if (_checklistConnector !=null && _autoSave && _inizilazed)
            {
                GetSaveWorkstepDTO();
                _checklistConnector.SaveOrUpdateWorksteps(Workstep);
            }
        }

        private void GetSaveWorkstepDTO()
        {
            // Writes the row's current values into the DTO held in Workstep before it is sent, so
            // that DTO object itself is changed; the method returns nothing.
            Workstep.Finished = IsChecked;
            Workstep.Notice = Notice;
            Workstep.Name = DisplayName;
            Workstep.Description= Description;
        }

        public override string ToString()
        {
            return "Nr. " + OrderNumber + " - " + DisplayName;
        }
    }
}
