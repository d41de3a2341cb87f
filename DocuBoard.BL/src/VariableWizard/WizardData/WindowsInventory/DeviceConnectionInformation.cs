/*
 * Describes how to reach one device for inventory: host name or IP address plus an optional
 * alternative user, password and domain.
 */
using System.Runtime.Serialization;

namespace DocuBoard.BL.VariableWizard.WizardData.WindowsInventory
{
    [DataContract]
    public class DeviceConnectionInformation
    {
        #region Fields

        private string _displayName;

        #endregion

        #region Properties

        [DataMember]
        public string DisplayName
        {
            // A null, empty or whitespace name falls back to the host, e.g. blank name with host
            // srv01 gives srv01.
            get => string.IsNullOrWhiteSpace(_displayName) ? HostnameOrIpAddress : _displayName;
            set => _displayName = value;
        }

        [DataMember]
        public string HostnameOrIpAddress { get; set; }

        [DataMember]
        public string AlternativeLoginUser { get; set; }

        [DataMember]
        public string AlternativeLoginUserPassword { get; set; }

        [DataMember]
        public string AlternativeLoginDomain { get; set; }

        #endregion
    }
}
