/*
 * Dialog view model for naming a new customer list. The accept command closes the screen with
 * result true and the close command closes it with false, so the opener can tell a confirmed name
 * from a cancel.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.AddCustomerAdministrationList
{
    public class AddNewCustomerListViewModel : Screen
    {
        private string _name;

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public ICommand AcceptCommand { get; set; }
        public ICommand CloseCommand { get; set; }

        public AddNewCustomerListViewModel()
        {
            DisplayName = LocalizedStrings.AddNewCustomerListViewModel_AddNewCustomerListViewModel_Neue_Kundenliste;

            // Accept is enabled only while Name contains a non-whitespace character, so a null,
            // empty or all-space name cannot be confirmed.
            AcceptCommand = new AsyncCommand(Accept, CanAccept);
            CloseCommand = new AsyncCommand(Close);
        }

        private bool CanAccept()
        {
            return !string.IsNullOrWhiteSpace(Name);
        }

        private async Task Accept()
        {
            await TryCloseAsync(true);
        }

        private async Task Close()
        {
            await TryCloseAsync(false);
        }
    }
}
