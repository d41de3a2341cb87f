/*
 * Holds one WakeOnLanDevice that a small dialog edits, and closes the dialog with true through
 * AcceptCommand or with false through CloseCommand, so the opener can read WakeOnLanDevice after a
 * true result.
 */
using System.Threading.Tasks;
using Caliburn.Micro;
using DevExpress.Mvvm;
using RMM.Agent.Shared.MonJobs;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Dialogs
{
    public class AddCustomDeviceViewModel : Screen
    {
        private WakeOnLanDevice _wakeOnLanDevice;

        public AddCustomDeviceViewModel()
        {
            WakeOnLanDevice = new WakeOnLanDevice();
            InitiateCommands();
        }

        public WakeOnLanDevice WakeOnLanDevice
        {
	        get => _wakeOnLanDevice;
	        set => Set(ref _wakeOnLanDevice, value);
        }
        
        public ICommand AcceptCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }

        /// <summary>
        /// Returns this so callers can resolve and initialize in one expression; it changes no
        /// state.
        /// </summary>
        public AddCustomDeviceViewModel Initialize()
        {
            return this;
        }

        private void InitiateCommands()
        {
            AcceptCommand = new AsyncCommand(Accept, CanAccept);
            CloseCommand = new AsyncCommand(Close);
        }
        
        /// <summary>
        /// Accept stays disabled until both the device name and the MAC address contain
        /// non-whitespace text.
        /// </summary>
        private bool CanAccept()
        {
            return !string.IsNullOrWhiteSpace(WakeOnLanDevice.DeviceName) && !string.IsNullOrWhiteSpace(WakeOnLanDevice.MacAddress);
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
