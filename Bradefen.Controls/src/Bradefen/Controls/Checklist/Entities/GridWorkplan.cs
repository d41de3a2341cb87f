/*
 * Wraps one checklist workplan DTO as a grid row whose properties raise PropertyChanged for
 * bindings. Assigning Workplan copies the DTO's name and description into DisplayName and
 * Description. When the constructor is asked for children, it turns every DTO workstep into a
 * GridWorkstep that carries this row's autosave flag and connector. Duration, IsChecked and
 * IsExpanded are plain stored values here; nothing in this class derives them from the worksteps.
 */
#region

using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Bradefen.Controls.Checklist.Interfaces;
using Bradefen.Controls.Properties;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work;

#endregion

namespace Bradefen.Controls.Checklist.Entities
{
    public class GridWorkplan : INotifyPropertyChanged
    {
        private RBChecklistWorkplanDTO _workplan;
        private string _description;
        private string _displayName;
        private int _duration;
        private bool _isChecked;
        private bool _isExpanded;
        private bool _childrenLoaded;
        private ObservableCollection<GridWorkstep> _workplanWorksteps;
        /// <summary>
        /// Read only when children are built, and passed on to each GridWorkstep together with
        /// _checklistConnector; the workplan row itself never saves anything.
        /// </summary>
        private bool _autosave;
        private IChecklistConnector _checklistConnector;

        public GridWorkplan(RBChecklistWorkplanDTO workplan, bool childrenLoaded = false, bool autosave = false, IChecklistConnector checklistConnector = null)
        {
            Workplan = workplan;
            IsExpanded = true;
            // The autosave flag and connector must be stored before LoadChildrenAsGridWorkstep
            // runs; if they were assigned after that call, every child would be built with false
            // and null and would never save.
            _autosave = autosave;
            _checklistConnector = checklistConnector;
            
            // When childrenLoaded is false, WorkplanWorksteps stays null and ChildrenLoaded stays
            // false until a caller fills them.
            if (childrenLoaded)
            {
                LoadChildrenAsGridWorkstep();
            }
        }

        /// <summary>
        /// Notifies only when a different collection (by Equals) is assigned; adding or removing
        /// items inside the collection raises the collection's own events, not this property's.
        /// </summary>
        public ObservableCollection<GridWorkstep> WorkplanWorksteps
        {
            get => _workplanWorksteps;
            set
            {
                if (Equals(value, _workplanWorksteps))
                {
                    return;
                }

                _workplanWorksteps = value;
                OnPropertyChanged();
            }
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
            get => _duration;
            set
            {
                if (value == _duration)
                {
                    return;
                }

                _duration = value;
                OnPropertyChanged();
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

        public bool ChildrenLoaded
        {
            get => _childrenLoaded;
            set
            {
                if (value == _childrenLoaded)
                {
                    return;
                }

                _childrenLoaded = value;
                OnPropertyChanged();
            }
        }

        public RBChecklistWorkplanDTO Workplan
        {
            get => _workplan;
            set
            {
                // There is no equality check here, so each assignment raises PropertyChanged even
                // for the same DTO. A null value throws at Workplan.Name, so callers must pass a
                // DTO.
                _workplan = value;
                DisplayName = Workplan.Name;
                Description = Workplan.Description;
                
                OnPropertyChanged();
            }
        }

        private void LoadChildrenAsGridWorkstep()
        {
            // If HasWorksteps is false nothing is built, so WorkplanWorksteps remains null rather
            // than empty and ChildrenLoaded stays false.
            if (Workplan.HasWorksteps)
            {
                // Each GridWorkstep builds its own sub-tree from a step's StepWorkplan, so the
                // whole nested tree is created here in one pass.
                WorkplanWorksteps = new ObservableCollection<GridWorkstep>(Workplan.Worksteps.Select(x => new GridWorkstep(x, _autosave, _checklistConnector)));
                ChildrenLoaded = true;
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

        public override string ToString()
        {
            // Falls back to object.ToString, the type name, when no workplan is set.
            return Workplan?.Name ?? base.ToString();
        }
    }
}
