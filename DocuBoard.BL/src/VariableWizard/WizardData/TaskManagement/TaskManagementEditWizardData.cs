/*
 * Wraps the task being edited in a task-management wizard as wizard data; the task can be swapped
 * through the setter.
 */
using Bradefen.Data.WebServices.TaskManager;

namespace DocuBoard.BL.VariableWizard.WizardData.TaskManagement
{
    public class TaskManagementEditWizardData : IHaveVariableWizardData
    {
        #region Properties

        public TaskManagementTaskDTO Task { get; set; }

        #endregion

        #region Constructors

        public TaskManagementEditWizardData(TaskManagementTaskDTO task) => Task = task;

        #endregion
    }
}
