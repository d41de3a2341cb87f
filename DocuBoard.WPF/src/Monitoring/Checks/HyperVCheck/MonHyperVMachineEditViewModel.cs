/*
 * Dialog view model for one Hyper-V virtual-machine configuration. Initialize stores the caller's
 * object as Config without copying it, so edits made through Config land on that object. Save and
 * Cancel close the screen with true or false, and callers keep the changes only on true.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.HyperV;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Checks.HyperVCheck
{
    public sealed class MonHyperVMachineEditViewModel : Screen
    {
        public MonHyperVMachineEditViewModel()
        {
            DisplayName = LocalizedStrings.MonHyperVMachineEditViewModel_MonHyperVMachineEditViewModel_HyperVCheckVirtuelleMaschineEinstellungen;
            InitCommands();
        }

        public ICommand CancelCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }

        private MonHyperVCheckMachineConfiguration _config;
        public MonHyperVCheckMachineConfiguration Config
        {
            get => _config;
            set => Set(ref _config, value);
        }

        public void Initialize(MonHyperVCheckMachineConfiguration config)
        {
            // Initialize must run before the view queries CanSave, which dereferences Config.
            Config = config;
        }

        private void InitCommands()
        {
            CancelCommand = new DelegateCommand(Cancel);
            SaveCommand = new DelegateCommand(Save, CanSave);
        }

        private void Cancel()
        {
            // Closing with false tells the caller to discard the configuration.
            TryCloseAsync(false);
        }
        private void Save()
        {
            TryCloseAsync(true);
        }
        private bool CanSave()
        {
            // Save is enabled only while MachineName is non-blank; whitespace-only names count as
            // blank.
            return !string.IsNullOrWhiteSpace(Config.MachineName);
        }
    }
}
