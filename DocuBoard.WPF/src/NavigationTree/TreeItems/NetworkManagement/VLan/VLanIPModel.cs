/*
 * Wraps one VLAN IP entry, made of a private address, a public address and an optional attached
 * device, as an editable model, and converts it back to a DTO. Both constructors keep a list of
 * public networks. Whenever a non-null device is assigned, a blank public address is looked up in
 * those networks by the device's I3D, using the reference that matches the device's kind.
 * SpecialModelToDto places the device into at most one DTO reference, chosen by kind.
 * SetDeviceFromDto maps the DTO's references back to a single device.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Linq;


namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan
{
	public class VLanIPModel : RiverModel<AssetManagementVLanIPDTO>
	{
		private int _vLanI3D;
		private string _publicIpAddress;
		private string _privateIpAddress;
		private SwitchPortDeviceModel _device;
		private List<AssetManagementPublicNetworkDTO> _publicNetworks;

		/// <summary>
		/// Creates an entry with I3D 0 and no device, so no public address lookup runs.
		/// SetUnchanged is called only after every setter has run; the DTO constructor does not
		/// call it.
		/// </summary>
		public VLanIPModel(int vLanI3D, string privateIpAddress, string publicIpAddress, List<AssetManagementPublicNetworkDTO> publicNetworks)
		{
			_publicNetworks = new List<AssetManagementPublicNetworkDTO>();

			_publicNetworks = publicNetworks;
			I3D = 0;
			VLanI3D = vLanI3D;
			PrivateIpAddress = privateIpAddress;
			PublicIpAddress = publicIpAddress;
			SetUnchanged();
		}

		/// <summary>
		/// PublicIpAddress is assigned before SetDeviceFromDto, so the lookup triggered by the
		/// device setter only fills the address when the DTO's own public address is null or
		/// whitespace.
		/// </summary>
		public VLanIPModel(AssetManagementVLanIPDTO dto, List<AssetManagementPublicNetworkDTO> publicNetworks)
		{
			_publicNetworks = new List<AssetManagementPublicNetworkDTO>();

			_publicNetworks = publicNetworks;
			I3D = dto.I3D;
			VLanI3D = dto.VLanI3D;
			PrivateIpAddress = dto.PrivateIPAddress;
			PublicIpAddress = dto.PublicIPAddress;
			SetDeviceFromDto(dto);
		}

		public int VLanI3D
		{
			get => _vLanI3D;
			set => Set(ref _vLanI3D, value);
		}

		[ChangeObservation(ChangeObservationType.Property)]
		public string PublicIpAddress
		{
			get => _publicIpAddress;
			set => Set(ref _publicIpAddress, value);
		}

		public string PrivateIpAddress
		{
			get => _privateIpAddress;
			set => Set(ref _privateIpAddress, value);
		}

		[ChangeObservation(ChangeObservationType.Property)]
		public SwitchPortDeviceModel Device
		{
			get => _device;
			// Setting null stores the null but leaves PublicIpAddress as it was.
			set
			{
				Set(ref _device, value);

				if (value != null)
				{
					SetPublicIPAddress();
				}
			}
		}


		/// <summary>
		/// Returns early when there are no public networks, no device, or a non-blank public
		/// address, so an existing address is never overwritten. Each device kind compares
		/// Device.I3D only against its own reference on the network IPs. For example, an SNMP
		/// device with I3D 7 ignores an IP whose Device.I3D is 7 and takes the first IP whose
		/// SnmpDevice.I3D is 7. If no IP matches, the address becomes null.
		/// </summary>
		private void SetPublicIPAddress()
		{
			if (!_publicNetworks.Any()) { return; }
			if (Device == null) { return; }

			if (!string.IsNullOrWhiteSpace(PublicIpAddress))
			{
				return;
			}

			switch (Device.DeviceKind)
			{
				case BradefenObjectKindNumeric.BradefenDevice:
				{
					var network = _publicNetworks.EmptyIfNull().FirstOrDefault(x =>
						x.NetworkIPs.EmptyIfNull().Any(y => y.Device?.I3D ==  Device.I3D));

					// NetworkIPs needs no EmptyIfNull here, because a network is only found when
					// its NetworkIPs contained a match.
					PublicIpAddress = network?.NetworkIPs.FirstOrDefault(z => z.Device?.I3D == Device.I3D)?.IPAddress;
					return;
				}

				case BradefenObjectKindNumeric.BradefenSNMPDevice:
				{
					var network = _publicNetworks.EmptyIfNull().FirstOrDefault(x =>
						x.NetworkIPs.EmptyIfNull().Any(y => y.SnmpDevice?.I3D == Device.I3D));

					PublicIpAddress = network?.NetworkIPs.FirstOrDefault(z => z.SnmpDevice?.I3D == Device.I3D)?.IPAddress;
					return;
				}
				case BradefenObjectKindNumeric.BradefenNetworkDevice:
				{
					var network = _publicNetworks.EmptyIfNull().FirstOrDefault(x =>
						x.NetworkIPs.EmptyIfNull().Any(y => y.NetworkDevice?.I3D == Device.I3D));

					PublicIpAddress = network?.NetworkIPs.FirstOrDefault(z => z.NetworkDevice?.I3D == Device.I3D)?.IPAddress;
					return;
                }
                case BradefenObjectKindNumeric.BradefenSwitch:
                {
					var network = _publicNetworks.EmptyIfNull().FirstOrDefault(x =>
						x.NetworkIPs.EmptyIfNull().Any(y => y.SwitchDevice?.I3D == Device.I3D));

					PublicIpAddress = network?.NetworkIPs.FirstOrDefault(z => z.SwitchDevice?.I3D == Device.I3D)?.IPAddress;
					return;
                }
				// Discovery objects and any other kind get no lookup. A whitespace-only address at
				// this point becomes null.
				default:
				{
					PublicIpAddress = null;
					break;
				}
			}
		}

		/// <summary>
		/// Copies the scalar fields as they are. The device kind decides which single reference
		/// receives a stub DTO carrying only Device.I3D; all other device references are set to
		/// null.
		/// </summary>
		public AssetManagementVLanIPDTO SpecialModelToDto()
		{
			var dto = new AssetManagementVLanIPDTO();

			dto.I3D = I3D;
			dto.VLanI3D = VLanI3D;
			dto.PrivateIPAddress = PrivateIpAddress;
			dto.PublicIPAddress = PublicIpAddress;

			if (Device != null)
			{
				switch (Device.DeviceKind)
				{
					case BradefenObjectKindNumeric.BradefenDevice:
						dto.Device = new AssetManagementDeviceDTO { I3D = Device.I3D };
						dto.SnmpDevice = null;
						dto.NetworkDevice = null;
						dto.SwitchDevice = null;
						dto.DiscoveryObject = null;
						break;
					case BradefenObjectKindNumeric.BradefenSNMPDevice:
						dto.Device = null;
						dto.SnmpDevice = new AssetManagementSNMPDetailDTO { I3D = Device.I3D };
						dto.NetworkDevice = null;
						dto.SwitchDevice = null;
						dto.DiscoveryObject = null;
						break;
					case BradefenObjectKindNumeric.BradefenNetworkDevice:
						dto.Device = null;
						dto.SnmpDevice = null;
						dto.NetworkDevice = new AssetManagementNetworkDeviceDTO { I3D = Device.I3D };
						dto.SwitchDevice = null;
						dto.DiscoveryObject = null;
						break;
					case BradefenObjectKindNumeric.BradefenSwitch:
						dto.Device = null;
						dto.SnmpDevice = null;
						dto.NetworkDevice = null;
						dto.SwitchDevice = new AssetManagementSwitchDTO { I3D = Device.I3D };
						dto.DiscoveryObject = null;
						break;
					case BradefenObjectKindNumeric.BradefenNetworkDiscoveryObject:
						dto.Device = null;
						dto.SnmpDevice = null;
						dto.NetworkDevice = null;
						dto.SwitchDevice = null;
						// Only discovery objects also carry a name, taken from DeviceName.
						dto.DiscoveryObject = new AssetManagementNetworkDiscoveryObjectDTO()
													{ I3D = Device.I3D, CustomName = Device.DeviceName };
						break;
					default:
						dto.Device = null;
						dto.SnmpDevice = null;
						dto.NetworkDevice = null;
						dto.SwitchDevice = null;
						dto.DiscoveryObject = null;
						break;
				}
			}
			else
			{
				dto.Device = null;
				dto.SnmpDevice = null;
				dto.NetworkDevice = null;
				dto.SwitchDevice = null;
			}
            return dto;
        }


        /// <summary>
        /// Checks the DTO references in a fixed order: Device, NetworkDevice, SnmpDevice,
        /// SwitchDevice, DiscoveryObject. The first three return once matched. SwitchDevice does
        /// not return, so a DiscoveryObject present in the same DTO replaces it, and the Device
        /// setter runs twice. Nullable customer ids on Device and SnmpDevice fall back to 0.
        /// </summary>
        private void SetDeviceFromDto(AssetManagementVLanIPDTO dto)
		{
			if (dto.Device != null)
			{
				Device = new SwitchPortDeviceModel(dto.Device.I3D, dto.Device.CustomerI3D ?? 0,
												   dto.Device.ShortName, BradefenObjectKindNumeric.BradefenDevice);
				return;
			}

			if (dto.NetworkDevice != null)
			{
				Device = new SwitchPortDeviceModel(dto.NetworkDevice.I3D, dto.NetworkDevice.CustomerI3D,
												   dto.NetworkDevice.Name, BradefenObjectKindNumeric.BradefenNetworkDevice);
				return;
			}

			if (dto.SnmpDevice != null)
			{
				Device = new SwitchPortDeviceModel(dto.SnmpDevice.I3D, dto.SnmpDevice.CustomerI3D ?? 0,
												   dto.SnmpDevice.DeviceName, BradefenObjectKindNumeric.BradefenSNMPDevice);
				return;
			}

			if (dto.SwitchDevice != null)
			{
				Device = new SwitchPortDeviceModel(dto.SwitchDevice.I3D, dto.SwitchDevice.CustomerI3D,
												   dto.SwitchDevice.Name, BradefenObjectKindNumeric.BradefenSwitch);
			}

			if (dto.DiscoveryObject != null)
			{
				// Uses CustomName as the display name unless it is blank, in which case HostName
				// is used.
				Device = new SwitchPortDeviceModel(dto.DiscoveryObject.I3D, dto.DiscoveryObject.CustomerI3D,
												   (!string.IsNullOrWhiteSpace(dto.DiscoveryObject.CustomName))
                                                   ? dto.DiscoveryObject.CustomName : dto.DiscoveryObject.HostName,
												   BradefenObjectKindNumeric.BradefenNetworkDiscoveryObject);
			}
		}
	}
}
