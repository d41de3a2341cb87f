/*
 * Forwards reads, saves and deletes of checklist virtual object categories to the static
 * ChecklistVirtualObjectCategoryService_Rest helpers and turns each reply into a Result. No state
 * is kept between calls. A read or save succeeds only when the reply is okay and its outer Data is
 * non-null, and it then yields the inner Data. A delete succeeds on IsOkay alone. Any failure
 * yields a new exception whose fixed message does not carry the reply's error.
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
    public class ChecklistVirtualObjectCategoryService : IChecklistVirtualObjectCategoryService
    {
        public async Task<Result<List<RBChecklistVirtualObjectCategoryDTO>>> GetChecklistVirtualObjectCategories(RBChecklistVirtualObjectCategoryFilter filter)
        {
            // Get with Api from ressource
            var result = await ChecklistVirtualObjectCategoryService_Rest.GetChecklistVirtualObjectCategories(filter);

            if (result.IsOkay && result.Data != null)
            {
                return Result<List<RBChecklistVirtualObjectCategoryDTO>>.CreateOkayResult(result.Data.Data);
            }
            else
            {
                return Result<List<RBChecklistVirtualObjectCategoryDTO>>.CreateNotOkayResult(new Exception("GetChecklistVirtualObjectCategories failed"));
            }
        }

        /// <summary>
        /// Saves one category per call and returns the single category from the reply, unlike the
        /// resource service, whose save returns a list.
        /// </summary>
        public async Task<Result<RBChecklistVirtualObjectCategoryDTO>> SaveOrUpdateVirtualObjectCategories(RBChecklistVirtualObjectCategoryDTO category)
        {
            var result = await ChecklistVirtualObjectCategoryService_Rest.SaveOrUpdateChecklistVirtualObjectCategory(category);

            if (result.IsOkay && result.Data != null)
            {
                return Result<RBChecklistVirtualObjectCategoryDTO>.CreateOkayResult(result.Data.Data);
            }
            else
            {
                return Result<RBChecklistVirtualObjectCategoryDTO>.CreateNotOkayResult(new Exception("GetChecklistVirtualObjectCategories failed"));
            }
        }

        public async Task<Result> DeleteVirtualObjectCategories(int checklistVirtualDeviceCategoryI3D)
        {
            // The id is passed straight through with no check for zero or negative values, so the
            // REST side decides how such ids are handled.
            var result = await ChecklistVirtualObjectCategoryService_Rest.DeleteChecklistVirtualObjectCategory(checklistVirtualDeviceCategoryI3D);

            if (result.IsOkay)
            {
                return Result.CreateOkayResult();
            }
            else
            {
                return Result.CreateNotOkayResult(new Exception("GetChecklistVirtualObjectCategories failed"));
            }
        }
    }
}
