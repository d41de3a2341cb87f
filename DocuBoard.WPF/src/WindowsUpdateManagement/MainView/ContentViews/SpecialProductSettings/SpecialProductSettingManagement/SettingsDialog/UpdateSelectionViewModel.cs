/*
 * Backs a modal picker in which the user chooses one Windows update. Initialize wraps each
 * incoming DTO in a WindowsUpdateInformationModel. The list shows these wrappers, and
 * SelectedUpdate holds one, so callers get the wrapper back, not the DTO. AcceptCommand closes
 * with dialog result true and CloseCommand with false.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.InformationView;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement.SettingsDialog
{
    public class UpdateSelectionViewModel : Screen
    {
        private ObservableCollection<WindowsUpdateInformationModel> _updates;
        private WindowsUpdateInformationModel _selectedUpdate;

        public ObservableCollection<WindowsUpdateInformationModel> Updates
        {
            get => _updates;
            set => Set(ref _updates, value);
        }

        public WindowsUpdateInformationModel SelectedUpdate
        {
            get => _selectedUpdate;
            set => Set(ref _selectedUpdate, value);
        }

        public ICommand AcceptCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        public UpdateSelectionViewModel()
        {
            DisplayName = LocalizedStrings.PatchShellView_WindowsUpdates;
            Updates = new ObservableCollection<WindowsUpdateInformationModel>();
            AcceptCommand = new AsyncCommand(Accept, CanAccept);
            CloseCommand = new AsyncCommand(Close);
        }

        /// <summary>
        /// Adds one wrapper per DTO, in list order, after whatever Updates already holds. An empty
        /// list leaves nothing to select, so only Close can end the dialog. Returns this for
        /// chaining after construction.
        /// </summary>
        public UpdateSelectionViewModel Initialize(List<AssetManagementWindowsUpdateDTO> updates)
        {
            foreach (var update in updates)
            {
                Updates.Add(new WindowsUpdateInformationModel(update));
            }

            return this;
        }

        private bool CanAccept()
        {
            // SelectedUpdate stays null until the user picks a row, and that keeps AcceptCommand
            // disabled.
            return SelectedUpdate != null;
        }

        private async Task Accept()
        {
            await TryCloseAsync(true);
        }

        private async Task Close()
        {
            // false tells the caller that the dialog was dismissed without a choice.
            await TryCloseAsync(false);
        }
    }
}
