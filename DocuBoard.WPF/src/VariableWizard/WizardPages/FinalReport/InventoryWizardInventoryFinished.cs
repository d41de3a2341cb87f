using System.Collections.Generic;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.FinalReport
{
    /// <summary>
    /// Pushed by the status page when all end actions have run: the results of the tasks that
    /// succeeded and of those that failed.
    /// </summary>
    public class InventoryWizardInventoryFinished : IHaveVariableWizardData
    {
        public InventoryWizardInventoryFinished(List<VariableWizardTaskResult> successTasks, List<VariableWizardTaskResult> errorTasks)
        {
            SuccessTasks = successTasks;
            ErrorTasks = errorTasks;
        }

        public List<VariableWizardTaskResult> SuccessTasks { get; }

        public List<VariableWizardTaskResult> ErrorTasks { get; }
    }
}
