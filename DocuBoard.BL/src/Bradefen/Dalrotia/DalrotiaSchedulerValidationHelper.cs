/*
 * Decides whether a scheduler profile stored in the database matches one read from inventory by
 * comparing six fields with ==. The result is true only when all six are equal, and any other
 * field of the profiles does not affect it.
 */
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;

namespace DocuBoard.BL.Bradefen.Dalrotia
{
    public class DalrotiaSchedulerValidationHelper
    {

        public static bool CompareProfile(AssetManagementDalrotiaSchedulerProfileDTO profileDatabase, AssetManagementDalrotiaSchedulerProfileDTO profileInventory)
        {
            return profileDatabase.DaysOfTheWeek == profileInventory.DaysOfTheWeek &&
                   profileDatabase.Description == profileInventory.Description &&
                   profileDatabase.GuiMode == profileInventory.GuiMode &&
                   profileDatabase.IntervallMode == profileInventory.IntervallMode &&
                   profileDatabase.ScanName == profileInventory.ScanName &&
                   profileDatabase.ScanType == profileInventory.ScanType;
        }
    }
}
