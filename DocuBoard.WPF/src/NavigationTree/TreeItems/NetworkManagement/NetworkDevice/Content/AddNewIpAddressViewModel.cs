namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.NetworkDevice.Content
{
    using System.Windows;
    using System.Windows.Input;
    using Caliburn.Micro;
    using DevExpress.Mvvm;
    using Zenvirix.MVVM.Util.Interfaces;
    using static Resources.LocalizedStrings;

    /// <summary>
    /// Represents the dialog for adding an IP address.
    /// </summary>
    public class AddNewIpAddressViewModel : Screen
    {
        private string _ipAddress;

        /// <summary>
        /// Gets or sets the network device IP address
        /// </summary>
        public string IpAddress
        {
            get => _ipAddress;
            set => Set(ref _ipAddress, value);
        }

        /// <summary>
        /// Gets the apply command
        /// </summary>
        public ICommand ApplySettingsCommand { get; private set; }

        /// <summary>
        /// Gets the cancel command
        /// </summary>
        public ICommand CancelSettingsCommand { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddNewIpAddressViewModel"/> class.
        /// </summary>
        public AddNewIpAddressViewModel()
        {
            DisplayName = AddNewIpAddressViewModel_AddNewIpAddressViewModel_IP_Adresse_hinzufügen;
            InitiateCommands();
        }

        private void InitiateCommands()
        {
            // Apply is enabled only while CanApply returns true.
            ApplySettingsCommand = new DelegateCommand(ApplySettings, CanApply);
            CancelSettingsCommand = new DelegateCommand(CancelSettings);
        }

        /// <summary>
        /// Checks if else that is needed can apply the changes
        /// </summary>
        /// <returns>true if all is correctly filled out</returns>
        public bool CanApply()
        {
            // Only emptiness is checked: any text that is not blank, including text that is not an
            // IP address, enables Apply.
            return !string.IsNullOrWhiteSpace(IpAddress);
        }

        /// <summary>
        /// Applies all changes.
        /// </summary>
        public void ApplySettings()
        {
            // Closing with true signals acceptance; the caller reads IpAddress afterwards. The
            // close task is not awaited.
            TryCloseAsync(true);
        }

        /// <summary>
        /// Aborts the view.
        /// </summary>
        public void CancelSettings()
        {
            // Closing with false tells the caller to discard IpAddress.
            TryCloseAsync(false);
        }
    }
}
