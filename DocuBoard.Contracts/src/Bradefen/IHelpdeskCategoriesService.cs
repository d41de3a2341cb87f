/*
 * Declares a single asynchronous call that returns the helpdesk category list wrapped in a Result.
 */
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IHelpdeskCategoriesService
    {
        Task<Result<List<BradefenConnectionHelpdeskCategoryDTO>>> GetHelpdeskCategories();
    }
}
