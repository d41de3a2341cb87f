using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.Contracts.VariableWizard;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;

namespace DocuBoard.BL.VariableWizard
{
    /// <summary>
    /// An action that runs when the wizard finishes. Its progress and outcome are kept in
    /// <see cref="PageResult"/>, which the status page shows.
    /// </summary>
    public abstract class VariableWizardEndAction : VariableWizardAction
    {
        protected VariableWizardEndAction(ImageSource image, string module)
        {
            PageResult = new VariableWizardTaskResult(module, null, image);
        }

        public VariableWizardTaskResult PageResult { get; }

        /// <summary>
        /// Runs <see cref="MainTask"/>. A task that does not end itself is finished with its last
        /// message; an exception ends it as an error and is passed on to the caller.
        /// </summary>
        public override async Task RunAction()
        {
            try
            {
                await MainTask(PageResult, CancellationToken.Token);
            }
            catch (Exception exception)
            {
                PageResult.CancelTask(exception.Message);
                throw;
            }

            if (PageResult.SuccessState == VariableWizardSuccessState.Running)
            {
                PageResult.FinishTask(PageResult.Message);
            }
        }

        protected abstract Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token);

        /// <summary>
        /// The entry shown on the summary page; null when the action has nothing to do.
        /// </summary>
        public abstract InventorySummary GetTaskSummary();

        /// <summary>
        /// The tag and payload under which a scheduled task stores this action. Actions that are
        /// not stored give None.
        /// </summary>
        public virtual Tuple<SerializableEndActionType, string> ToSerializableEndAction()
        {
            return new Tuple<SerializableEndActionType, string>(SerializableEndActionType.None, null);
        }
    }
}
