using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.ChangeSnmpDeviceName
{
    /// <summary>
    /// Dialog for the custom name of an SNMP device. Closes with true on Accept.
    /// </summary>
    public class ChangeSnmpDeviceNameViewModel : Screen
    {
        private string _customDeviceField;

        public ChangeSnmpDeviceNameViewModel()
        {
            DisplayName = LocalizedStrings.ChangeSnmpDeviceNameViewModel_ChangeSnmpDeviceNameViewModel_NameÄndern;
            AcceptCommand = new DelegateCommand(() => TryCloseAsync(true));
        }

        public ICommand AcceptCommand { get; set; }

        public string CustomDeviceField
        {
            get => _customDeviceField;
            set => Set(ref _customDeviceField, value);
        }
    }
}
