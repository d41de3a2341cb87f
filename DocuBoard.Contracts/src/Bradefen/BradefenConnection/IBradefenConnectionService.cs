using DocuBoard.Common.Helper;
using TaldaLia.Bradefen.WebServices.Core.WebClients;
using Bradefen.Host.Client;
using TaldaLia.Bradefen.WebServices.Entities.Core.Filter;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

namespace DocuBoard.Contracts.Bradefen.BradefenConnection
{
    /// <summary>
    /// The helpdesk master data of the connected system and the customer synchronisation.
    /// </summary>
    public interface IBradefenConnectionService
    {
        Task<Result<List<BradefenConnectionHelpdeskTypeDTO>>> GetHelpdeskTypes(BradefenConnectionHelpdeskTypeFilter filter);

        Task<Result<List<BradefenConnectionHelpdeskCategoryDTO>>> GetActiveHelpdeskCategories();

        Task<Result<List<BradefenConnectionHelpdeskStatusDTO>>> GetHelpdesksStates();

        Task<Result<List<BradefenConnectionHelpdeskPrioritiesDTO>>> GetActiveHelpdeskPriorities();

        Task<Result> SyncBradefenCustomers();
    }
}
