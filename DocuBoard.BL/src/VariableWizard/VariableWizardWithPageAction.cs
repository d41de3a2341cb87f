using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.VariableWizard
{
    /// <summary>
    /// An action that runs while its page is shown, e.g. to load the data the page offers. It runs
    /// again each time the page is shown; its status message tells what it is doing.
    /// </summary>
    public abstract class VariableWizardWithPageAction : VariableWizardAction
    {
        private string _statusMessage;

        public string StatusMessage
        {
            get => _statusMessage;
            set
            {
                _statusMessage = value;
                NotifyOfPropertyChange(() => StatusMessage);
            }
        }

        public override Task RunAction()
        {
            return MainTask(CancellationToken.Token);
        }

        protected abstract Task MainTask(CancellationToken token);
    }
}
