/*
 * Runs a dialog in which the user picks one Windows update from a list. Initialize wraps each
 * WindowsUpdateDeviceDTO in a WindowsUpdateOverviewModel and returns the same instance for
 * chaining. Accept closes the screen with true and Close closes it with false, and SelectedUpdate
 * holds the chosen overview model.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WinUpdates.Models;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Views.ExceptionRules.Dialogs
{
    public class ExceptionRuleUpdateSelectionViewModel : Screen
    {
        private ObservableCollection<WindowsUpdateOverviewModel> _updates;
        private WindowsUpdateOverviewModel _selectedUpdate;

        public ExceptionRuleUpdateSelectionViewModel()
        {
            DisplayName = LocalizedStrings.PatchShellView_WindowsUpdates;

            Updates = new ObservableCollection<WindowsUpdateOverviewModel>();

            // Accept stays unavailable until an update is selected; with an empty list nothing can
            // be selected, so the dialog can only be closed with false.
            AcceptCommand = new AsyncCommand(Accept, CanAccept);
            CloseCommand = new AsyncCommand(Close);
        }

        public ObservableCollection<WindowsUpdateOverviewModel> Updates
        {
            get => _updates;
            set { this.Set(ref _updates, value); }
        }

        public WindowsUpdateOverviewModel SelectedUpdate
        {
            get => _selectedUpdate;
            set { this.Set(ref _selectedUpdate, value); }
        }

        /// <summary>
        /// The setters are private, so both commands are fixed once in the constructor.
        /// </summary>
        public ICommand AcceptCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }

        public ExceptionRuleUpdateSelectionViewModel Initialize(List<WindowsUpdateDeviceDTO> updates)
        {
            // Items are appended, so repeated calls add duplicates, and a null list throws in the
            // foreach.
            foreach (var update in updates)
            {
                Updates.Add(new WindowsUpdateOverviewModel(update));
            }

            return this;
        }

        private bool CanAccept()
        {
            return SelectedUpdate != null;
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
