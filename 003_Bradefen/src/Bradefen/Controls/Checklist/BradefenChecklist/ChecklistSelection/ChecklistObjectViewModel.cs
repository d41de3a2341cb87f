using Bradefen.Controls.Checklist.Interfaces;
using Bradefen.Controls.Interfaces;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Host.Messages;
using Bradefen.Interfaces;
using DevExpress.Mvvm;
using System.Linq;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist;

namespace Bradefen.Controls.Checklist.BradefenChecklist.ChecklistSelection
{
    /// <summary>
    /// The checklists assigned to one object (for example a ticket); NeedToSave marks edits to any of them.
    /// </summary>
    public class ChecklistObjectViewModel : BindableBase
    {
        public readonly IChecklistConnector _connector;
        public readonly IMessageBoxDialog _messageBoxDialog;
        private readonly BradefenObjectKindNumeric _objectKind;
        private readonly int _objectI3D;
        private bool _needToSave;

        public BradefenObservableCollection<ChecklistObjectDetailViewModel> AssignedChecklists { get; } = new BradefenObservableCollection<ChecklistObjectDetailViewModel>();

        public BradefenObservableCollection<EmployeePreviewDTO> Employees { get; } = new BradefenObservableCollection<EmployeePreviewDTO>();

        public EmployeePreviewDTO CurrentUser { get; private set; }

        public bool NeedToSave
        {
            get => _needToSave;
            set => SetProperty(ref _needToSave, value, nameof(NeedToSave));
        }

        public ChecklistObjectViewModel(IChecklistConnector connector, IMessageBoxDialog messageBoxDialog, BradefenObjectKindNumeric objectKind, int objectI3D)
        {
            _connector = connector;
            _messageBoxDialog = messageBoxDialog;
            _objectKind = objectKind;
            _objectI3D = objectI3D;
        }

        /// <summary>
        /// Loads the active employees (the possible editors) and the logged-in user.
        /// </summary>
        public async Task LoadEmployeesAsync()
        {
            var employees = await _connector.GetAllActiveEmployeesAsync();
            Employees.ReplaceAllWith(employees.Result);
            var loggedInUser = await _connector.GetLoggedInUser();
            CurrentUser = loggedInUser.Result?.FirstOrDefault();
        }

        /// <summary>
        /// Assigns the checklist to the object; the server returns the object's own copy, which is shown.
        /// </summary>
        public async Task AssignChecklistAsync(int checklistI3D)
        {
            var response = await _connector.AssignBradefenChecklistToObject(checklistI3D, _objectKind, _objectI3D);
            if (response.Status != StatusCode.OK)
                return;

            foreach (var checklist in response.Result)
                AssignedChecklists.Add(new ChecklistObjectDetailViewModel(checklist, this));
        }

        public async Task SaveAsync()
        {
            if (!NeedToSave)
                return;

            var response = await _connector.SaveOrUpdateBradefenChecklists(AssignedChecklists.Select(f => f.Checklist).ToList());
            if (response.Status == StatusCode.OK)
                NeedToSave = false;
        }
    }
}
