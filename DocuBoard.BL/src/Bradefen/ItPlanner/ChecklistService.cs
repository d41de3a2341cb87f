/*
 * Wraps the ItPlanner checklist REST calls in Result objects for the business layer, covering
 * checklists, calculation data and task checklist suggestions. Each method awaits one static call
 * on ChecklistService_Rest, and no state is kept between calls. Calls that return data unwrap
 * result.Data.Data only when the reply is okay and its outer Data is non-null. Calls that return
 * nothing check IsOkay alone. On failure the method builds a new exception with a fixed message,
 * so the reply's own error is not passed on to the caller.
 */
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using TaldaLia.Bradefen.WebServices.RestRequests.ItPlanner.SaveCalculation;
using DocuBoard.BL.Bradefen.ItPlanner.ApiRest;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Util;
using DocuBoard.Contracts.Bradefen.ItPlanner;
using Bradefen.Interfaces.ItPlaner;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.ItPlanner
{
    public class ChecklistService : IChecklistService
    {
        public async Task<Result<RBChecklistDTO>> SaveOrUpdateChecklist(RBChecklistDTO data)
        {
            var result = await ChecklistService_Rest.SaveOrUpdateChecklist(data);

            // An okay reply whose inner Data is null passes this check and yields an okay Result
            // holding null, because only the outer Data is tested.
            if (result.IsOkay && result.Data != null)
            {
                // The returned DTO is the one read from the reply, not the data object passed in.
                return Result<RBChecklistDTO>.CreateOkayResult(result.Data.Data);
            }
            else
            {
                return Result<RBChecklistDTO>.CreateNotOkayResult(new Exception("Update ggf. Create ChecklistK failed"));
            }
        }

        public async Task<Result<List<RBChecklistDTO>>> GetChecklists(RBChecklistFilter filter)
        {
            var result = await ChecklistService_Rest.GetChecklists(filter);

            if (result.IsOkay && result.Data != null)
            {
                return Result<List<RBChecklistDTO>>.CreateOkayResult(result.Data.Data);
            }
            else
            {
                return Result<List<RBChecklistDTO>>.CreateNotOkayResult(new Exception("Update ggf. Create ChecklistK failed"));
            }
        }

        public async Task<Result> DeleteChecklist(RBChecklistDTO data)
        {
            // The whole DTO is sent to the delete call rather than just an id, and no payload
            // comes back, so only IsOkay is checked.
            var result = await ChecklistService_Rest.DeleteChecklist(data);

            if (result.IsOkay)
            {
                return Result.CreateOkayResult();
            }
            else
            {
                return Result.CreateNotOkayResult(new Exception("Update ggf. Create ChecklistK failed"));
            }
        }

        public async Task<Result> SaveAllCalculationData(ItPlannerSaveCalculationCalculationRequest data)
        {
            // The whole calculation request is forwarded in one call. Success is judged by IsOkay
            // alone, since no data is returned.
            var result = await ChecklistService_Rest.SaveAllCalculationData(data);

            if (result.IsOkay)
            {
                return Result.CreateOkayResult();
            }
            else
            {
                return Result.CreateNotOkayResult(new Exception("GENERELLE FEHLERMELDUNG"));
            }
        }


        /// <summary>
        /// This methode deletes all calculation datas
        /// </summary>
        public async Task<Result> DeleteAllCalculationData(int data)
        {
            var result = await ChecklistService_Rest.DeleteAllCalculationData(data);

            if (result.IsOkay)
            {
                return Result.CreateOkayResult();
            }
            else
            {
                // The id is put into the failure message. For example, a call with 42 fails with a
                // message ending in DeleteAllCalculationData(42), which tells apart failures for
                // different ids.
                return Result.CreateNotOkayResult(new Exception($"GENERELLE FEHLERMELDUNG DeleteAllCalculationData({data})"));
            }
        }

        public async Task<Result<List<TaskChecklistSuggestionDTO>>> GetTaskChecklistSuggestions(TaskChecklistSuggestionFilter filter)
        {
            var result = await ChecklistService_Rest.GetTaskChecklistSuggestion(filter);

            if (result.IsOkay && result.Data != null)
            {
                return Result<List<TaskChecklistSuggestionDTO>>.CreateOkayResult(result.Data.Data);
            }
            else
            {
                return Result<List<TaskChecklistSuggestionDTO>>.CreateNotOkayResult(new Exception("Update ggf. Create ChecklistK failed"));
            }
        }

        public async Task<Result<List<TaskChecklistSuggestionDTO>>> SaveOrUpdateTaskChecklistSuggestions(List<TaskChecklistSuggestionDTO> suggestions)
        {
            // The whole list goes out in one REST call, and the list returned in the reply is
            // handed back instead of the input list.
            var result = await ChecklistService_Rest.SaveOrUpdateTaskChecklistSuggestions(suggestions);
            // An empty or null input list is not handled specially here, so the REST reply alone
            // decides the result.
            if (result.IsOkay && result.Data != null)
            {
                return Result<List<TaskChecklistSuggestionDTO>>.CreateOkayResult(result.Data.Data);
            }
            else
            {
                return Result<List<TaskChecklistSuggestionDTO>>.CreateNotOkayResult(new Exception("Update ggf. Create ChecklistK failed"));
            }
        }
    }
}
