using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Bitlocker.Entities;

namespace DocuBoard.WPF.Views.Bitlocker
{
    /// <summary>
    /// Window with the BitLocker details of one grid row: the device, the volume and its recovery keys.
    /// </summary>
    public class ClientBitlockerDetailsViewModel : Screen
    {
        private BitlockerGridInformationModel _device;

        public BitlockerGridInformationModel Device
        {
            get => _device;
            set => Set(ref _device, value);
        }

        public Task Initialize(BitlockerGridInformationModel device)
        {
            Device = device;
            DisplayName = device?.DeviceShortName;
            return Task.CompletedTask;
        }
    }
}
