/*
 * Drives a dialog that creates or edits one checklist workstep. One Initialize overload prepares a
 * new step numbered after the last one, and the other copies an existing step's fields and ids
 * into properties. Save checks the name, builds a DTO from those properties, sends it through the
 * connector and keeps the first returned step as SavedWorkstep. It then closes the window with
 * true, while CloseCommand closes it with false. Callers read SavedWorkstep after the dialog
 * closes.
 */
namespace Bradefen.Controls.Checklist.ChecklistViews.Workstep
{
	using System;
	using System.Windows;
	using System.Windows.Input;
	using TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work;
	using Bradefen.Controls.Entities;
	using Bradefen.Controls.Checklist.Interfaces;
	using DevExpress.Mvvm;
	using Common;
	using Bradefen.Host.Messages;
	using System.Linq;
	using System.Threading.Tasks;

	public class CreateWorkstepViewModel : Bradefen.Controls.Entities.ViewModelBase
    {
        int? _orderNumber;
        string _name;
        string _description;
        int _durationInMinutes;
        RBChecklistWorkstepDTO _savedWorkstep;
        /// <summary>
        /// Used by Save to persist the step; it is assigned after InitCommands runs, which works
        /// because the commands read it only when they execute.
        /// </summary>
        private readonly IChecklistConnector _connector;
        private readonly IChecklistConnectorDialogs _checklistConnectorDialog;
        private int _parentCategory;
        private RBChecklistWorkplanDTO _stepWorkplan;
        private bool _durationInMinutesDeferedVisibility;

        /// <summary>
        /// A fresh instance defaults to order number 1 and a visible duration until an Initialize
        /// overload changes them.
        /// </summary>
        public CreateWorkstepViewModel(IChecklistConnector connector, IChecklistConnectorDialogs checklistConnectorDialog)
        {
            OrderNumber = 1;
            InitCommands();
            _connector = connector;
            _checklistConnectorDialog = checklistConnectorDialog;
            DurationInMinutesDeferedVisibility = true;
        }

        public ICommand SaveCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        public RBChecklistWorkstepDTO SavedWorkstep
        {
            get
            {
                return this._savedWorkstep;
            }
            set
            {
                if (object.Equals(value, this._savedWorkstep))
                {
                    return;
                }
                this._savedWorkstep = value;
                this.OnPropertyChanged("SavedWorkstep");
            }
        }

        /// <summary>
        /// Sets up a new step: with lastOrderNumber 3 the step gets order 4. I3D and the other ids
        /// keep their defaults, so Save sends I3D 0.
        /// </summary>
        public void Initialize(int lastOrderNumber, bool isTemplate = false)
        {
            IsEditing = false;
            IsTemplate = isTemplate;
            OrderNumber = lastOrderNumber + 1;
        }

        /// <summary>
        /// Copies every editable field and the hidden ids so that Save can send them back
        /// unchanged; workstepToEdit must not be null.
        /// </summary>
        public void Initialize(RBChecklistWorkstepDTO workstepToEdit, int parentCategory = 0)
        {
            IsEditing = true;
            Name = workstepToEdit.Name;
            Description = workstepToEdit.Description;
            OrderNumber = workstepToEdit.OrderNumber;
            DurationInMinutes = workstepToEdit.DurationMinutes;
            IsTemplate = workstepToEdit.IsTemplate;
            I3D = workstepToEdit.I3D;
            WorkplanI3D = workstepToEdit.WorkplanI3D;
            Finished = workstepToEdit.Finished;
            RessourceI3D = workstepToEdit.RessourceI3D;
            WorkstepTemplateI3D = workstepToEdit.WorkstepTemplateI3D;
            StepWorkplan = workstepToEdit.StepWorkplan;
            _parentCategory = parentCategory;
            // True only when the step has a workplan whose Worksteps list exists and is empty; a
            // null workplan or list compares null with 0 and gives false, and a workplan with 2
            // steps also gives false.
            DurationInMinutesDeferedVisibility = StepWorkplan?.Worksteps?.Count == 0;
        }

        public bool DurationInMinutesDeferedVisibility 
        {
            get
            {
                return _durationInMinutesDeferedVisibility;
            }
            set
            {
                _durationInMinutesDeferedVisibility = value;
                OnPropertyChanged(nameof(DurationInMinutesDeferedVisibility));
            }
        }

        /// <summary>
        /// Save is wrapped in an AsyncCommand because it awaits the connector; Close reports false
        /// as the dialog result.
        /// </summary>
        public void InitCommands()
        {
            this.SaveCommand = new AsyncCommand(this.Save);
            this.CloseCommand = new DelegateCommand(() => this.OnClose(false));
        }

        public async Task Save()
        {
            // A blank or whitespace-only name shows an error box and leaves the dialog open
            // without saving.
            if (string.IsNullOrWhiteSpace(Name))
            {
                MessageBox.Show("Bitte geben Sie einen gültigen Namen ein.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Built fresh from the properties, so edits reach the connector only through this
            // copy; StepWorkplanI3D is null when no workplan is attached.
            var item = new RBChecklistWorkstepDTO()
            {
                Name = Name,
                Description = Description,
                OrderNumber = OrderNumber,
                DurationMinutes = DurationInMinutes,
                IsTemplate = IsTemplate,
                I3D = I3D,
                WorkplanI3D = WorkplanI3D,
                Finished = Finished,
                RessourceI3D = RessourceI3D,
                WorkstepTemplateI3D = WorkstepTemplateI3D,
                StepWorkplan = this.StepWorkplan,
                StepWorkplanI3D = this.StepWorkplan?.I3D
            };

            var updatedWorksteps = await this._connector.SaveOrUpdateWorksteps(item);
            // Takes the first returned step; an empty result leaves SavedWorkstep null, yet the
            // window still closes with true, so a caller reading SavedWorkstep can get null.
            SavedWorkstep = updatedWorksteps.Result.FirstOrDefault();
            if (SavedWorkstep != null)
            {
                // Reattaches the workplan object held by this dialog to the returned step, so the
                // caller gets that same object back.
                SavedWorkstep.StepWorkplan = StepWorkplan;
            }

            OnClose(true);
        }

        private void OnClose(bool? success)
        {
            CloseWindow(success);
        }

        /// <summary>
        /// Set by the Initialize overloads: false for a new step and true when editing.
        /// </summary>
        public bool IsEditing { get; private set; }
        public bool IsTemplate { get; set; }
        /// <summary>
        /// These ids are filled only by the editing overload and are passed back unchanged in Save.
        /// </summary>
        public int? WorkstepTemplateI3D { get; private set; }
        public int? RessourceI3D { get; private set; }
        public bool? Finished { get; private set; }
        public int? WorkplanI3D { get; private set; }
        public int I3D { get; private set; }

        public RBChecklistWorkplanDTO StepWorkplan
        {
            get => this._stepWorkplan;
            set
            {
                if (object.Equals(value, this._stepWorkplan))
                {
                    return;
                }
                this._stepWorkplan = value;
                this.OnPropertyChanged("StepWorkplan");
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (value == _name)
                {
                    return;
                }

                if (value == _name)
                {
                    return;
                }

                _name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (value == _description)
                {
                    return;
                }

                _description = value;
                OnPropertyChanged("Description");
            }
        }

        public int DurationInMinutes
        {
            get
            {
                return _durationInMinutes;
            }
            set
            {
                if (value == _durationInMinutes)
                {
                    return;
                }

                _durationInMinutes = value;
                OnPropertyChanged("DurationInMinutes");
            }
        }

        /// <summary>
        /// The setter raises a change only when the value differs; the constructor and the new-step
        /// Initialize always give it a number.
        /// </summary>
        public int? OrderNumber
        {
            get
            {
                return _orderNumber;
            }
            set
            {
                if (value == _orderNumber)
                {
                    return;
                }

                _orderNumber = value;
                OnPropertyChanged("OrderNumber");
            }
        }
    }
}
