/*
 * Holds an editable copy of one network device whose setters raise change notifications, so views
 * can bind to it, and converts it to and from AssetManagementNetworkDeviceDTO. One constructor
 * prepares a blank device for a customer and site. The other copies a DTO received from the
 * service. ToDto builds a fresh DTO from the current values, and UpdateFromDto writes a DTO's
 * values back into this same instance. Every property goes through Caliburn's Set, which assigns
 * and notifies only when the new value differs from the old one.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using Caliburn.Micro;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.NetworkDevice
{
    public class NetworkDeviceModel : PropertyChangedBase
    {

        private int _i3d;
        public int I3D

        {
            get => _i3d;
            set => Set(ref _i3d, value);
        }

        private int _customerI3D = 0;
        public int CustomerI3D
        {
            get => _customerI3D;
            set => Set(ref _customerI3D, value);
        }

        private int? _customerSiteI3D;
        public int? CustomerSiteI3D
        {
            get => _customerSiteI3D;
            set => Set(ref _customerSiteI3D, value);
        }

        private string _name;
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        private string _description;

        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }


        private string _deviceKind;

        public string DeviceKind
        {
            get => _deviceKind;
            set => Set(ref _deviceKind, value);
        }

        private string _macAddress;

        public string MacAddress
        {
            get => _macAddress;
            set => Set(ref _macAddress, value);
        }


        private BindableCollection<string> _ipAddresses;

        public BindableCollection<string> IPAddresses
        {
            get => _ipAddresses;
            set => Set(ref _ipAddresses, value);
        }

        private List<AssetManagementVLanDTO> _vLans;

        public List<AssetManagementVLanDTO> VLans
        {
            get => _vLans;
            set => Set(ref _vLans, value);
        }

        private int? _customerAssignmentI3D;

        public int? CustomerAssignmentI3D
        {
            get => _customerAssignmentI3D;
            set => Set(ref _customerAssignmentI3D, value);
        }


        /// <summary>
        /// The blank-device constructor sets I3D to 0 and Description to an empty string. Name,
        /// DeviceKind, MacAddress and CustomerAssignmentI3D stay null. Both collections start
        /// empty.
        /// </summary>
        public NetworkDeviceModel(int customerI3D, int? customerSiteI3D)
        {
            I3D = 0;
            CustomerI3D = customerI3D;
            CustomerSiteI3D = customerSiteI3D;
            Description = string.Empty;
            IPAddresses = new BindableCollection<string>();
            VLans = new List<AssetManagementVLanDTO>();
        }

        public NetworkDeviceModel(AssetManagementNetworkDeviceDTO dto)
        {
            I3D = dto.I3D;
            CustomerI3D = dto.CustomerI3D;
            CustomerSiteI3D = dto.CustomerSiteI3D;
            Name = dto.Name;
            Description = dto.Description;
            DeviceKind = dto.DeviceKind;
            MacAddress = dto.MacAddress;
            CustomerAssignmentI3D = dto.CustomerAssignmentI3D;
            // The addresses are copied item by item into a new collection, so editing them leaves
            // the DTO's list untouched.
            IPAddresses = new BindableCollection<string>();
            if (dto.IPAddresses != null && dto.IPAddresses.Any())
            {
                IPAddresses.AddRange(dto.IPAddresses);
            }
            // VLans differs from IPAddresses: a non-empty DTO list is assigned itself, so the
            // model and the DTO share one list instance. A null or empty DTO list leaves a fresh
            // empty list in place.
            VLans = new List<AssetManagementVLanDTO>();
            if (dto.VLans != null && dto.VLans.Any())
            {
                VLans = dto.VLans;
            }

        }


        /// <summary>
        /// The DTO gets new IPAddresses and VLans lists, so later changes to the model's
        /// collections do not reach it. The VLAN entries themselves are the same objects in both.
        /// </summary>
        public AssetManagementNetworkDeviceDTO ToDto()
        {
            var networkDeviceDto = new AssetManagementNetworkDeviceDTO()
            {
                I3D = this.I3D,
                CustomerI3D = this.CustomerI3D,
                CustomerSiteI3D = this.CustomerSiteI3D,
                Name = this.Name,
                Description = this.Description,
                DeviceKind = this.DeviceKind,
                MacAddress = this.MacAddress,
                CustomerAssignmentI3D = this.CustomerAssignmentI3D,
            };
            networkDeviceDto.IPAddresses = new List<string>();
            networkDeviceDto.IPAddresses.AddRange(IPAddresses);
            networkDeviceDto.VLans = new List<AssetManagementVLanDTO>();
            networkDeviceDto.VLans.AddRange(VLans);
            return networkDeviceDto;
        }
        public void UpdateFromDto(AssetManagementNetworkDeviceDTO dto)
        {
            // A null DTO returns early and leaves every property unchanged.
            if (dto == null) return;
            I3D = dto.I3D;
            CustomerI3D = dto.CustomerI3D;
            CustomerSiteI3D = dto.CustomerSiteI3D;
            Name = dto.Name;
            Description = dto.Description;
            DeviceKind = dto.DeviceKind;
            MacAddress = dto.MacAddress;
            CustomerAssignmentI3D = dto.CustomerAssignmentI3D;
            // The existing collection is cleared rather than replaced, so anything bound to this
            // instance sees the removals and the new addresses. Both constructors create this
            // collection, so it is never null here.
            IPAddresses.Clear();
            if (dto.IPAddresses.EmptyIfNull().Any())
            {
                IPAddresses.AddRange(dto.IPAddresses);
            }
            // VLans is replaced only when the DTO carries entries; otherwise the current list is
            // kept as it is.
            if (dto.VLans.EmptyIfNull().Any())
            {
                VLans = dto.VLans;
            }
        }
    }
}
