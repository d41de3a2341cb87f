using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Host.Messages;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;

namespace Bradefen.Controls.PasswordManager.Dialogs
{
    /// <summary>
    /// Lists, adds, removes and saves the VPN accesses (programs to start) of one account.
    /// </summary>
    public class VPNAccessManagementViewModel : ViewModelBase
    {
        private readonly IPasswordManagerConnector _passwordManagerConnector;
        private readonly int _accountI3D;
        private AccountVPNAccessDTO _selectedVPNAccess;

        public ObservableCollection<AccountVPNAccessDTO> VPNAccesses { get; } = new ObservableCollection<AccountVPNAccessDTO>();

        public AccountVPNAccessDTO SelectedVPNAccess
        {
            get => _selectedVPNAccess;
            set => SetProperty(ref _selectedVPNAccess, value, nameof(SelectedVPNAccess));
        }

        public ICommand SaveCommand { get; }
        public ICommand NewVPNAccessCommand { get; }
        public ICommand RemoveVPNAccessCommand { get; }

        public VPNAccessManagementViewModel(IPasswordManagerConnector passwordManagerConnector, int accountI3D)
        {
            _passwordManagerConnector = passwordManagerConnector;
            _accountI3D = accountI3D;
            SaveCommand = new AsyncCommand(SaveAsync);
            NewVPNAccessCommand = new DelegateCommand(() =>
            {
                SelectedVPNAccess = new AccountVPNAccessDTO { AccountI3D = _accountI3D };
                VPNAccesses.Add(SelectedVPNAccess);
            });
            RemoveVPNAccessCommand = new DelegateCommand(() => VPNAccesses.Remove(SelectedVPNAccess), () => SelectedVPNAccess != null);
            LoadAsync();
        }

        private async Task LoadAsync()
        {
            var response = await _passwordManagerConnector.GetAccountVPNAccesses(_accountI3D);
            VPNAccesses.Clear();
            foreach (var vpnAccess in response.Result ?? Enumerable.Empty<AccountVPNAccessDTO>())
                VPNAccesses.Add(vpnAccess);
        }

        private async Task SaveAsync()
        {
            var response = await _passwordManagerConnector.SaveAccountVPNAccesses(new SaveAccountVPNAccessesRequest
            {
                AccountI3D = _accountI3D,
                VPNAccesses = VPNAccesses.ToList()
            });

            if (response.Status != StatusCode.OK)
            {
                DXMessageBox.Show(response.Message, "Fehler beim Speichern");
                return;
            }

            await LoadAsync();
        }
    }
}
