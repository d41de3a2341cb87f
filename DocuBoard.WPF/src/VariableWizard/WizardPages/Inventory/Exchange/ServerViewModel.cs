/*
 * One Exchange server row: a name, a check flag for inclusion in the inventory, and a read-only
 * reachability flag. CheckIsAvailable resolves the PowerShell service from the IoC container,
 * tests a connection to Name, and stores whether that succeeded.
 */
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.Contracts.ExchangeServer.Contracts;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Exchange
{
    public class ServerViewModel : PropertyChangedBase
    {
        private bool _available;
        private bool _checked;
        private string _name;

        public bool Checked
        {
            get => _checked;
            set => Set(ref _checked, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public bool Available
        {
            get => _available;
            // Private, so only CheckIsAvailable changes it.
            private set => Set(ref _available, value);
        }

        public async Task CheckIsAvailable()
        {
            var exchangeService = IoC.Get<IExchangePowerShellService>();
            var testResult = await exchangeService.TestExchangeServerConnection(Name);
            Available = testResult.IsSuccess;
        }
    }
}
