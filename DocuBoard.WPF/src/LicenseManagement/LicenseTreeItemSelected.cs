/*
 * Message carrying the custom license item of a tree node that was selected, edited or deleted.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;

namespace DocuBoard.WPF.Views.LicenseManagement
{
    public class LicenseTreeItemSelected
    {
        public LicenseTreeItemSelected(LicenseCustomItemDTO customItem)
        {
            CustomItem = customItem;
        }

        public LicenseCustomItemDTO CustomItem { get; set; }
    }
}
