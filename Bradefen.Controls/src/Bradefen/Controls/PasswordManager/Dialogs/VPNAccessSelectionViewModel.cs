using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Host.Messages;
using DevExpress.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;

namespace Bradefen.Controls.PasswordManager.Dialogs
{
    /// <summary>
    /// Dialog model for choosing which of an account's VPN accesses to start before a connection.
    /// </summary>
    public class VPNAccessSelectionViewModel : ViewModelBase
    {
        private readonly IPasswordManagerConnector _passwordManagerConnector;
        private readonly int _accountI3D;
        private AccountVPNAccessDTO _selectedVPNAccess;

        public ICommand CancelCommand { get; }
        public ICommand AcceptCommand { get; }

        public event EventHandler CancelDialog;
        public event EventHandler AcceptDialog;

        public ObservableCollection<AccountVPNAccessDTO> VPNAccesses { get; } = new ObservableCollection<AccountVPNAccessDTO>();

        public AccountVPNAccessDTO SelectedVPNAccess
        {
            get => _selectedVPNAccess;
            set => SetProperty(ref _selectedVPNAccess, value, nameof(SelectedVPNAccess));
        }

        public VPNAccessSelectionViewModel(IPasswordManagerConnector passwordManagerConnector, int accountI3D)
        {
            _passwordManagerConnector = passwordManagerConnector;
            _accountI3D = accountI3D;
            AcceptCommand = new DelegateCommand(() => AcceptDialog?.Invoke(this, EventArgs.Empty), () => SelectedVPNAccess != null);
            CancelCommand = new DelegateCommand(() => CancelDialog?.Invoke(this, EventArgs.Empty));
        }

        public async Task LoadAsync()
        {
            var response = await _passwordManagerConnector.GetAccountVPNAccesses(_accountI3D);
            VPNAccesses.Clear();
            if (response.Status != StatusCode.OK)
                return;

            foreach (var vpnAccess in response.Result)
                VPNAccesses.Add(vpnAccess);
            SelectedVPNAccess = VPNAccesses.FirstOrDefault();
        }
    }
}
