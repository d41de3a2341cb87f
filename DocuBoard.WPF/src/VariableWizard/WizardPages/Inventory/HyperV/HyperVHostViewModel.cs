/*
 * One Hyper-V host row: its IP, the login to use for it, whether it is included in the inventory,
 * and whether the last ping reached it. Every setter raises PropertyChanged, which the inventory
 * page listens to so it can republish.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.HyperV
{
    public class HyperVHostViewModel : PropertyChangedBase
    {
        private bool _available;
        private string _domain;
        private string _ip;
        private bool _isChecked;
        private string _password;
        private string _username;

        public string IP
        {
            get => _ip;
            set => Set(ref _ip, value);
        }

        public string Username
        {
            get => _username;
            set => Set(ref _username, value);
        }

        public string Password
        {
            get => _password;
            set => Set(ref _password, value);
        }

        public string Domain
        {
            get => _domain;
            set => Set(ref _domain, value);
        }

        public bool IsChecked
        {
            get => _isChecked;
            set => Set(ref _isChecked, value);
        }

        public bool Available
        {
            get => _available;
            set => Set(ref _available, value);
        }
    }
}
