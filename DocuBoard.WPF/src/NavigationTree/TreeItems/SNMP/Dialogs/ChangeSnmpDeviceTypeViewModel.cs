using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.ChangeSnmpDeviceType
{
    /// <summary>
    /// Dialog for the custom type of an SNMP device; offers the custom types already in use.
    /// Closes with true on Accept.
    /// </summary>
    public class ChangeSnmpDeviceTypeViewModel : Screen
    {
        private readonly IAssetManagementSnmpService _snmpService;
        private readonly IMessageManager _messageManager;
        private string _customDeviceField;
        private List<string> _deviceTypes;

        public ChangeSnmpDeviceTypeViewModel(IAssetManagementSnmpService snmpService, IMessageManager messageManager)
        {
            _snmpService = snmpService;
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.ChangeSnmpDeviceTypeViewModel_ChangeSnmpDeviceTypeViewModel_ArtÄndern;
            DeviceTypes = new List<string>();
            AcceptCommand = new DelegateCommand(() => TryCloseAsync(true));
        }

        public async Task Initialize()
        {
            var result = await _snmpService.GetAllSnmpDetailCustomDeviceTypes();
            if (result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.ChangeSnmpDeviceTypeViewModel_Initialize_FolgenderFehlerIstBeimLadenDerEigenenSNMPTypenAufgetreten01, Environment.NewLine, result.Message));
                return;
            }

            DeviceTypes = result.Data;
        }

        public ICommand AcceptCommand { get; set; }

        public List<string> DeviceTypes
        {
            get => _deviceTypes;
            set => Set(ref _deviceTypes, value);
        }

        public string CustomDeviceField
        {
            get => _customDeviceField;
            set => Set(ref _customDeviceField, value);
        }
    }
}
