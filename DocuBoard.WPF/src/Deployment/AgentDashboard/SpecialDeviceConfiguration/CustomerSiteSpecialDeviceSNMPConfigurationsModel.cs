using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard.SpecialDeviceConfiguration
{
    /// <summary>
    /// An SNMP IP range of a customer site with its community string; edits are tracked for saving.
    /// </summary>
    public class CustomerSiteSpecialDeviceSNMPConfigurationsModel : RiverModel
    {
        private readonly int _customerI3D;
        private readonly int? _customerSiteI3D;
        private string _ipRangeStart;
        private string _ipRangeEnd;
        private string _communityString;

        public CustomerSiteSpecialDeviceSNMPConfigurationsModel(CustomerSiteSpecialDeviceSNMPConfigurationsDTO dto)
        {
            I3D = dto.I3D;
            _customerI3D = dto.CustomerI3D;
            _customerSiteI3D = dto.CustomerSiteI3D;
            _ipRangeStart = dto.IPRangeStart;
            _ipRangeEnd = dto.IPRangeEnd;
            _communityString = dto.CommunityString;
            SetUnchanged();
        }

        public int? CustomerSiteI3D => _customerSiteI3D;

        [ChangeObservation(ChangeObservationType.Property)]
        public string IPRangeStart
        {
            get => _ipRangeStart;
            set => Set(ref _ipRangeStart, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public string IPRangeEnd
        {
            get => _ipRangeEnd;
            set => Set(ref _ipRangeEnd, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public string CommunityString
        {
            get => _communityString;
            set => Set(ref _communityString, value);
        }

        public CustomerSiteSpecialDeviceSNMPConfigurationsDTO ToDTO()
        {
            return new CustomerSiteSpecialDeviceSNMPConfigurationsDTO
            {
                I3D = I3D,
                CustomerI3D = _customerI3D,
                CustomerSiteI3D = _customerSiteI3D,
                IPRangeStart = IPRangeStart,
                IPRangeEnd = IPRangeEnd,
                CommunityString = CommunityString
            };
        }
    }
}
