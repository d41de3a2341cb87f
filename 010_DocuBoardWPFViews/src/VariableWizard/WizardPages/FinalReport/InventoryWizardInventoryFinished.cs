using System.Collections.Generic;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.Contracts.VariableWizard;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.FinalReport;

/// <summary>
/// Carries the outcome of an inventory run from the run page to the final report.
/// </summary>
public class InventoryWizardInventoryFinished : IHaveVariableWizardData
{
    public List<VariableWizardTaskResult> SuccessTasks
    {
        get;
        private set;
    }

    public List<VariableWizardTaskResult> CriticalErrorTasks
    {
        get;
        private set;
    }

    public List<VariableWizardTaskResult> AllTasks
    {
        get;
        private set;
    }

    public InventoryWizardInventoryFinished(List<VariableWizardTaskResult> successTasks, List<VariableWizardTaskResult> criticalErrorTasks)
    {
        this.SuccessTasks = successTasks;
        this.CriticalErrorTasks = criticalErrorTasks;

        // Marks every critical task as failed on the passed objects themselves, so the same
        // instances held elsewhere change too.
        foreach (var criticalErrorTask in this.CriticalErrorTasks)
        {
            criticalErrorTask.SuccessState = VariableWizardSuccessState.Error;
        }

        // Errors come first so failures sit at the top of the combined list; both lists must be
        // non-null.
        this.AllTasks = new List<VariableWizardTaskResult>();
        this.AllTasks.AddRange(this.CriticalErrorTasks);
        this.AllTasks.AddRange(this.SuccessTasks);
    }
}
