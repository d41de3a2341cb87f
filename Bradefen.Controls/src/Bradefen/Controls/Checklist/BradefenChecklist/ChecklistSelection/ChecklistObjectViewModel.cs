using Bradefen.Controls.Checklist.Interfaces;
using Bradefen.Controls.Interfaces;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.Administration.Employees;
using DevExpress.Mvvm;
using System.Linq;
using System.Threading.Tasks;

namespace Bradefen.Controls.Checklist.BradefenChecklist.ChecklistSelection
{
    /// <summary>
    /// The checklists assigned to one object (for example a ticket); NeedToSave marks edits to any of them.
    /// </summary>
    public class ChecklistObjectViewModel : BindableBase
    {
        public readonly IChecklistConnector _connector;
        public readonly IMessageBoxDialog _messageBoxDialog;
        private bool _needToSave;

        public BradefenObservableCollection<ChecklistObjectDetailViewModel> AssignedChecklists { get; } = new BradefenObservableCollection<ChecklistObjectDetailViewModel>();

        public BradefenObservableCollection<EmployeePreviewDTO> Employees { get; } = new BradefenObservableCollection<EmployeePreviewDTO>();

        public EmployeePreviewDTO CurrentUser { get; private set; }

        public bool NeedToSave
        {
            get => _needToSave;
            set => SetProperty(ref _needToSave, value, nameof(NeedToSave));
        }

        public ChecklistObjectViewModel(IChecklistConnector connector, IMessageBoxDialog messageBoxDialog)
        {
            _connector = connector;
            _messageBoxDialog = messageBoxDialog;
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
    }
}
