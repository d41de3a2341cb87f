/*
 * Event message holding an AssetManagementOrgUnitDTO given at construction; the private setter
 * keeps subscribers from replacing it.
 */
using Bradefen.Data.WebServices.DocuBoard;

namespace DocuBoard.WPF.Events
{
    public class OrgUnitChangedEvent
    {
        public OrgUnitChangedEvent(AssetManagementOrgUnitDTO orgUnit)
        {
            OrgUnit = orgUnit;
        }

        public AssetManagementOrgUnitDTO OrgUnit { get; private set; }
    }
}
