/*
 * Carries the per-device application lists of an uninstallation wizard as one piece of wizard
 * data.
 */
using System.Collections.Generic;

namespace DocuBoard.BL.VariableWizard.WizardData.Uninstallation
{
    public class UninstallationWizardDevices : IHaveVariableWizardData
    {
        #region Properties

        public List<UninstallationDeviceInformation> UninstallationDevices { get; set; }

        #endregion
    }
}
