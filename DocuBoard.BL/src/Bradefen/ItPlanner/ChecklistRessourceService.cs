/*
 * Passes checklist resource reads, saves and deletes through to the static
 * ChecklistRessourceService_Rest helpers and turns each reply into a Result for callers. The class
 * keeps no state, so its calls need no particular order. Each method awaits one REST call and
 * unwraps the nested Data.Data payload when the reply is okay and carries data. Otherwise it
 * returns a not-okay Result with a fixed exception message, and any error detail the reply held is
 * not passed on.
 */
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using DocuBoard.BL.Bradefen.ItPlanner.ApiRest;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Util;
using DocuBoard.Contracts.Bradefen.ItPlanner;
using Bradefen.Interfaces.ItPlaner;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.ItPlanner
{
    public class ChecklistRessourceService : IChecklistRessourceService
    {
        public async Task<Result<List<RBChecklistRessourceDTO>>> GetChecklistRessources(RBChecklistRessourceFilter filter)
        {
            // Get with Api from ressource
            var result = await ChecklistRessourceService_Rest.GetChecklistRessources(filter);

            // Only the outer Data is checked for null, so an okay reply whose inner Data is null
            // still gives an okay Result that carries null.
            if (result.IsOkay && result.Data !=  null)
            {
                return Result<List<RBChecklistRessourceDTO>>.CreateOkayResult(result.Data.Data);
            }
            else
            {
                return Result<List<RBChecklistRessourceDTO>>.CreateNotOkayResult(new Exception("GetChecklistRessources failed"));
            }
        }

        public async Task<Result<List<RBChecklistRessourceDTO>>> SaveOrUpdateRessources(RBChecklistRessourceDTO checklistRessourceDto)
        {
            var result = await ChecklistRessourceService_Rest.SaveOrUpdateChecklistRessources(checklistRessourceDto);

            if (result.IsOkay && result.Data != null)
            {
                // The caller gets the list sent back in the reply, not the single DTO that was
                // passed in.
                return Result<List<RBChecklistRessourceDTO>>.CreateOkayResult(result.Data.Data);
            }
            else
            {
                return Result<List<RBChecklistRessourceDTO>>.CreateNotOkayResult(new Exception("GetChecklistRessources failed"));
            }
        }

        public async Task<Result> DeleteRessources(int checklistRessourceI3D)
        {
            var result = await ChecklistRessourceService_Rest.DeleteChecklistRessources(checklistRessourceI3D);

            // A delete returns no payload, so IsOkay alone decides success here.
            if (result.IsOkay)
            {
                return Result.CreateOkayResult();
            }
            else
            {
                return Result.CreateNotOkayResult(new Exception("GetChecklistRessources failed"));
            }
        }
    }
}
