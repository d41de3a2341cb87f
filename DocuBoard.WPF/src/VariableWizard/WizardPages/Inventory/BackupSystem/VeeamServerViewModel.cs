/*
 * One backup database row: the found search result plus the user's username, password and port,
 * and a check flag. Each editable property notifies through Set, which the backup page's change
 * handler turns into a new push; Server does not notify.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.BackupSystem
{
    public class VeeamServerViewModel:PropertyChangedBase
    {
        private bool _isChecked;
        private string _password;
        private string _username;
        private string _port;

        public VeeamServerViewModel(AssetManagementSQLDatabaseSearchResultDTO server)
        {
            Server = server;
        }

        public AssetManagementSQLDatabaseSearchResultDTO Server { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set => Set(ref _isChecked, value);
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

        /// <summary>
        /// Kept as text exactly as entered and copied unchanged into BackupDatabase.Port.
        /// </summary>
        public string Port
        {
            get => _port;
            set => Set(ref _port, value);
        }
       
    }
}
