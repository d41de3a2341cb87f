/*
 * Caliburn.Micro screen that loads the active helpdesk priorities from the ticket service and
 * preselects the first one. Initialize must be awaited before HelpdeskPriorities and Priority hold
 * data. If the service reports failure, both properties stay null.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using DocuBoard.Contracts.Bradefen;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;

namespace DocuBoard.WPF.Views.Settings.AgentTicketSettings.AgentEditorGroup
{
    public class AgentTicketEditorGroupViewModel : Screen
    {
        private readonly IEmployeeService _employeeService;
        private readonly IBradefenTicketService _bradefenTicketService;
        private BradefenConnectionHelpdeskPrioritiesDTO _priority;
        private ObservableCollection<BradefenConnectionHelpdeskPrioritiesDTO> _helpdeskPriorities;

        public AgentTicketEditorGroupViewModel(IEmployeeService employeeService, IBradefenTicketService bradefenTicketService)
        {
            _employeeService = employeeService;
            _bradefenTicketService = bradefenTicketService;
        }

        public async Task Initialize()
        {
            await LoadDepartmentsAndPriorities();
        }

        private async Task LoadDepartmentsAndPriorities()
        {
            // A failed response leaves the earlier collection and selection untouched, so the view
            // keeps whatever it showed before.
            var prioritiesResponse = await _bradefenTicketService.GetActiveHelpdeskPriorities();
            if (!prioritiesResponse.IsSuccess)
            {
                return;
            }

            // Replaces the whole collection rather than filling the old one, so the view gets a
            // single change notification for the new list.
            HelpdeskPriorities = prioritiesResponse.Data.ToObservableCollection();
            // FirstOrDefault leaves Priority null when the service returns an empty list.
            Priority = HelpdeskPriorities.FirstOrDefault();
        }

        public ObservableCollection<BradefenConnectionHelpdeskPrioritiesDTO> HelpdeskPriorities
        {
            get => _helpdeskPriorities;
            set => Set(ref _helpdeskPriorities, value);
        }

        public BradefenConnectionHelpdeskPrioritiesDTO Priority
        {
            get => _priority;
            set => Set(ref _priority, value);
        }
    }
}
