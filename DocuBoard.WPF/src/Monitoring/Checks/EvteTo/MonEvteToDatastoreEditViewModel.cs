/*
 * Backs the dialog for one datastore entry. The caller passes in a configuration through
 * Initialize, the view edits Config in place, and the dialog closes with true on save or false on
 * cancel, which tells the caller whether to keep the changes.
 */
namespace DocuBoard.WPF.Views.Monitoring.Checks.EvteTo
{
    using Caliburn.Micro;
    using DevExpress.Mvvm;
    using DocuBoard.WPF.Resources;
    using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.EvteTo;
    using System.Windows.Input;

    /// <summary>
    /// ViewModel for the EvteTo datastore configuration.
    /// </summary>
    public sealed class MonEvteToDatastoreEditViewModel : Screen
    {
        private MonEvteToCheckDatastoreConfiguration _config;

        public MonEvteToDatastoreEditViewModel()
        {
            DisplayName = LocalizedStrings.MonEvteToDatastoreEditViewModel_EvteToCheckLUNEinstellungen;
            InitCommands();
        }

        public ICommand CancelCommand { get; private set; }

        public ICommand SaveCommand { get; private set; }

        public MonEvteToCheckDatastoreConfiguration Config
        {
            get => _config;
            set => Set(ref _config, value);
        }

        /// <summary>
        /// Must be called before the view is shown, because CanSave reads Config.SerialNumber and a
        /// null Config would fail there.
        /// </summary>
        public void Initialize(MonEvteToCheckDatastoreConfiguration config)
        {
            Config = config;
        }

        private void InitCommands()
        {
            CancelCommand = new DelegateCommand(Cancel);
            SaveCommand = new DelegateCommand(Save, CanSave);
        }

        private void Cancel()
        {
            // A false result makes the calling editor discard the edited configuration.
            TryCloseAsync(false);
        }

        private void Save()
        {
            TryCloseAsync(true);
        }

        private bool CanSave()
        {
            // Save stays disabled while the serial number is null, empty or whitespace.
            return !string.IsNullOrWhiteSpace(Config.SerialNumber);
        }
    }
}
