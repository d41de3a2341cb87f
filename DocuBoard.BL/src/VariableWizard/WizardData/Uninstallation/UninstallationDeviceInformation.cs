/*
 * Pairs one device with the applications listed for it in an uninstallation wizard; both start as
 * null.
 */
using System.Collections.Generic;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.BL.VariableWizard.WizardData.Uninstallation
{
    public class UninstallationDeviceInformation
    {
        #region Properties

        public AssetManagementDeviceDTO Device { get; set; }

        public List<AssetManagementApplicationDTO> Applications { get; set; }

        #endregion
    }
}
