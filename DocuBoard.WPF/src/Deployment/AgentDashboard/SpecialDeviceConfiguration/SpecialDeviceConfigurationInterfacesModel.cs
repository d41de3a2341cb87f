using System.Collections.ObjectModel;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard.SpecialDeviceConfiguration
{
    /// <summary>
    /// Either the IP ranges of one stored configuration (ConfigI3D, InterfaceList) or one IP range
    /// that can be ticked for it (a stored range or a VLAN of the customer).
    /// </summary>
    public class SpecialDeviceConfigurationInterfacesModel : PropertyChangedBase
    {
        private bool _isChecked;

        public SpecialDeviceConfigurationInterfacesModel(int configI3D, ObservableCollection<SpecialDeviceConfigurationInterfacesModel> interfaceList)
        {
            ConfigI3D = configI3D;
            InterfaceList = interfaceList;
        }

        public SpecialDeviceConfigurationInterfacesModel(string startIp, string endIp, string name, bool isChecked)
        {
            StartIp = startIp;
            EndIp = endIp;
            Name = name;
            _isChecked = isChecked;
        }

        public int ConfigI3D { get; }

        public ObservableCollection<SpecialDeviceConfigurationInterfacesModel> InterfaceList { get; }

        public string StartIp { get; }

        public string EndIp { get; }

        public string Name { get; }

        public bool IsChecked
        {
            get => _isChecked;
            set => Set(ref _isChecked, value);
        }
    }
}
