/*
 * Holds the devices picked for a task-management checklist as wizard data; the constructor sets
 * the list, and it can be replaced afterwards.
 */
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;

namespace DocuBoard.BL.VariableWizard.WizardData.TaskManagement
{
    public class TaskManagementDeviceSelectionWizardData : IHaveVariableWizardData
    {
        #region Constructors

        public TaskManagementDeviceSelectionWizardData(List<RBChecklistVirtualObjectDTO> selectedDevices) => SelectedDevices = selectedDevices;

        #endregion

        #region Properties

        public List<RBChecklistVirtualObjectDTO> SelectedDevices { get; set; }

        #endregion
    }
}
