using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.ChangeSNMPDeviceSerialNumber
{
    /// <summary>
    /// Dialog for the serial number of an SNMP device. Closes with true on Accept.
    /// </summary>
    public class ChangeSNMPDeviceSerialNumberViewModel : Screen
    {
        private string _customSNMPSerialNumber;

        public ChangeSNMPDeviceSerialNumberViewModel()
        {
            DisplayName = LocalizedStrings.ChangeSNMPDeviceSerialNumberViewModel_ChangeSNMPDeviceSerialNumberViewModel_SeriennummerÄndern;
            AcceptCommand = new DelegateCommand(() => TryCloseAsync(true));
        }

        public ICommand AcceptCommand { get; set; }

        public string CustomSNMPSerialNumber
        {
            get => _customSNMPSerialNumber;
            set => Set(ref _customSNMPSerialNumber, value);
        }
    }
}
