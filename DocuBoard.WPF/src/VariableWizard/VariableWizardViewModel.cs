/*
 * Adds page-specific steps to the base variable wizard's page activation. Before activation, the
 * summary page gets the end actions collected from all pages, and the status page gets the
 * wizard's name while the wizard is marked as working. After activation, the status work starts
 * without being awaited, and closing is refused while that work runs.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using Microsoft.VisualStudio.Threading;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Status;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Summary;

namespace DocuBoard.WPF.Views.VariableWizard;

public class VariableWizardViewModel(VariableWizardConfiguration wizardConfiguration)
    : BL.VariableWizard.VariableWizard(
        wizardConfiguration.FirstVariableWizardPage,
        wizardConfiguration.WizardDisplayName)
{
    public override async Task ActivateItemAsync(VariableWizardPage item, CancellationToken token)
    {
        if (item is SummaryViewModel)
        {            
            // Collects only the VariableWizardEndAction entries, in page order, and pushes them
            // into the summary page itself.
            item.BaseOnOtherPagePushData(
                item, new PreviousWizardActionsData(
                    Items.SelectMany(x => x.VariableWizardActions.Where(f => f is VariableWizardEndAction).Cast<VariableWizardEndAction>())
                        .ToList()), false);
        }
        else if (item is StatusViewModel statusViewModel)
        {
            statusViewModel.WizardDisplayName = DisplayName;
            IsWorking = true;
        }

        await base.ActivateItemAsync(item, token);

        if (item is StatusViewModel stausViewModel2)
        {
            // Activation does not wait for the status work; IsWorking is cleared when Start's task
            // finishes, but if the token is cancelled first the continuation is skipped and the
            // flag stays set.
            stausViewModel2.Start().ContinueWith(x => IsWorking = false, token).Forget();
        }
        
        await item.RunWithPageActions();
    }

    public override async Task<bool> CanCloseAsync(CancellationToken cancellationToken = new())
    {
        if (IsWorking)
        {
            // The close is refused even after Cancel is awaited; a later close succeeds only once
            // IsWorking is false.
            await Cancel();
            return false;
        }

        return true;
    }
}
