using System.Runtime.Serialization;
using Caliburn.Micro;

namespace DocuBoard.BL.VariableWizard.WizardData.SnmpInventory
{
    /// <summary>
    /// An address left out of the SNMP scan.
    /// </summary>
    [DataContract]
    public class ExcludedIpViewModel : PropertyChangedBase
    {
        private string _ipAddress;

        [DataMember]
        public string IPAddress
        {
            get => _ipAddress;
            set => Set(ref _ipAddress, value);
        }
    }
}
