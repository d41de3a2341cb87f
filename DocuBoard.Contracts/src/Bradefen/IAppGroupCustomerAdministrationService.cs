/*
 * Declares the asynchronous contract for three related record kinds (customer lists, customer
 * assignments and list-to-group assignments) plus one settings object. Each record kind has the
 * same three calls: a filtered read that returns a list, a batch save that takes a list and
 * returns a list, and a filtered delete that returns a bare Result. Every call yields a Task
 * wrapping a Result from DocuBoard.Common.Helper, so callers await the task and then read the
 * outcome from the Result.
 */
using TaldaLia.Bradefen.WebServices.Entities.Administration.AppGroupCustomerAdministration;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAppGroupCustomerAdministrationService
    {
        Task<Result<List<AppGroupCustomerListDTO>>> GetAppGroupCustomerListsByFilter(AppGroupCustomerListFilter filter);
        /// <summary>
        /// The save takes a whole list and returns a list of the same DTO type, so several records
        /// can go in one call and the returned records are read back from the Result.
        /// </summary>
        Task<Result<List<AppGroupCustomerListDTO>>> SaveOrUpdateAppGroupCustomerLists(
            List<AppGroupCustomerListDTO> listToSave);
        /// <summary>
        /// Takes the same filter type as the read above, and its Result carries no payload.
        /// </summary>
        Task<Result> DeleteAppGroupCustomerListsByFilter(AppGroupCustomerListFilter filter);
        Task<Result<List<AppGroupCustomerAssignmentDTO>>> GetAppGroupCustomerAssignmentsByFilter(AppGroupCustomerAssignmentFilter filter);
        Task<Result<List<AppGroupCustomerAssignmentDTO>>> SaveOrUpdateAppGroupCustomerAssignments(
            List<AppGroupCustomerAssignmentDTO> listToSave);
        Task<Result> DeleteAppGroupCustomerAssignmentsByFilter(AppGroupCustomerAssignmentFilter filter);
        Task<Result<List<AppGroupCustomerListToAppGroupAssignmentDTO>>> GetAppGroupCustomerListToAppGroupAssignmentsByFilter(AppGroupCustomerListToAppGroupAssignmentFilter filter);
        Task<Result<List<AppGroupCustomerListToAppGroupAssignmentDTO>>> SaveOrUpdateAppGroupCustomerListToAppGroupAssignments(
            List<AppGroupCustomerListToAppGroupAssignmentDTO> listToSave);
        Task<Result> DeleteAppGroupCustomerListToAppGroupAssignmentsByFilter(AppGroupCustomerListToAppGroupAssignmentFilter filter);
        /// <summary>
        /// The settings DTO is written with its full namespace because that namespace is not among
        /// the imports above; the read and the update below use that same type.
        /// </summary>
        Task<Result<TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment.CustomerAdministrationSettingsDTO>> GetCustomerAdministrationSettings();
        Task<Result> UpdateCustomerAdministrationSettings(TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment.CustomerAdministrationSettingsDTO setting);
    }
}
