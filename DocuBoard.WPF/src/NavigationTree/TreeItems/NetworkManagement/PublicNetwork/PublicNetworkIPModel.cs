/*
 * Wraps one public-network IP address entry for editing. It is built either blank for a given
 * network or from a service DTO, and SpecialToDto turns it back into a DTO. The assigned device is
 * held as a single SwitchPortDeviceModel picked from a drop-down list, and that list is rebuilt
 * from the device list passed in whenever a non-null customer is set. Reading a DTO collapses its
 * separate device references into one Device tagged with a kind. SpecialToDto expands that kind
 * back into the matching reference field.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces;
using DocuBoard.WPF.Utilities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.PublicNetwork
{
    public class PublicNetworkIPModel : RiverModel<AssetManagementPublicNetworkIPDTO>
    {
        private int _publicNetworkI3D;
        private string _ipAddress;
        private CustomerPreviewDTO _customer;
        private string _comment;
        private SwitchPortDeviceModel _device;
        private ObservableCollection<SwitchPortDeviceModel> _deviceDropDownList;
        /// <summary>
        /// Device list as passed in by the caller, across all customers; DeviceDropDownList only
        /// ever receives the subset whose CustomerI3D matches the current Customer.
        /// </summary>
        private List<SwitchPortDeviceModel> _devices;

        public PublicNetworkIPModel(int publicNetworkI3D, string ipAddress, List<SwitchPortDeviceModel> devices)
        {
            // The list must exist before any Customer assignment, because the Customer setter
            // clears and refills it.
            this.DeviceDropDownList = new ObservableCollection<SwitchPortDeviceModel>();
            _devices = devices;
            this.I3D = 0;
            this.PublicNetworkI3D = publicNetworkI3D;
            this.IPAddress = ipAddress;
            
            // Called after every initial assignment, so whatever state it records already includes
            // the network ID and address given here.
            this.SetUnchanged();
        }

        public PublicNetworkIPModel(AssetManagementPublicNetworkIPDTO dto, List<SwitchPortDeviceModel> devices)
        {
            // Created first for the same reason as in the other constructor: setting Customer
            // below writes into this list.
            this.DeviceDropDownList = new ObservableCollection<SwitchPortDeviceModel>();
            _devices = devices;
            this.I3D = dto.I3D;
            this.PublicNetworkI3D = dto.PublicNetworkI3D;
            this.IPAddress = dto.IPAddress;
            this.Comment = dto.Comment;
            // Customer is assigned before the device is read, so the drop-down is filled while
            // Device is still null and nothing is remapped yet; without a customer the list stays
            // empty.
            if (dto.Customer != null)
            {
                this.Customer = dto.Customer;
            }
                SetDeviceFromDto(dto);

            // Swaps the freshly built Device for the instance in the drop-down with the same I3D
            // and DeviceKind, so the selected item is one the list actually contains; when there
            // is no match, for example because the DTO had no customer and the list is empty,
            // Device becomes null.
            if (Device != null)
            {
                Device = DeviceDropDownList.FirstOrDefault(x => x.I3D == Device.I3D && x.DeviceKind == Device.DeviceKind);
            }

            this.SetUnchanged();
        }

        public int PublicNetworkI3D
        {
            get { return this._publicNetworkI3D; }
            set { this.Set(ref this._publicNetworkI3D, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public string IPAddress
        {
            get { return this._ipAddress; }
            set { this.Set(ref this._ipAddress, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public CustomerPreviewDTO Customer
        {
            get
            {
                return this._customer;
            }
            set
            {
                this.Set(ref this._customer, value);
                // A null customer leaves the drop-down as it was; any other value refills it and
                // rechecks Device against the new list.
                if (value != null)
                {
                    SetDevicesDropDownList();
                }
            }
        }


        private void SetDevicesDropDownList()
        {
            DeviceDropDownList.Clear();
            DeviceDropDownList.AddRange(_devices.Where(x=>x.CustomerI3D == Customer.I3D) );
            // Keeps the selection only if the refilled list holds a device with the same I3D and
            // kind; e.g. Device 7 of kind SnmpDevice survives only if this customer's list has an
            // SnmpDevice 7, otherwise Device becomes null.
            if (Device != null)
            {
                Device = DeviceDropDownList.FirstOrDefault(x => x.I3D == Device.I3D && x.DeviceKind == Device.DeviceKind);
            }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public string Comment
        {
            get { return this._comment; }
            set { this.Set(ref this._comment, value); }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public SwitchPortDeviceModel Device
        {
            get { return this._device; }
            set { this.Set(ref this._device, value); }
        }
        
        public ObservableCollection<SwitchPortDeviceModel> DeviceDropDownList
        {
            get { return this._deviceDropDownList; }
            set { this.Set(ref this._deviceDropDownList, value); }
        }

        /// <summary>
        /// Checks the DTO's device references in a fixed order; the first three return as soon as
        /// one is found, so a plain Device wins over a NetworkDevice, which wins over an
        /// SnmpDevice.
        /// </summary>
        private void SetDeviceFromDto(AssetManagementPublicNetworkIPDTO dto)
        {
            if (dto.Device != null)
            {
                Device = new SwitchPortDeviceModel(dto.Device.I3D, dto.Device.ShortName, BradefenObjectKindNumeric.Device);
                return;
            }

            if (dto.NetworkDevice != null)
            {
                Device = new SwitchPortDeviceModel(dto.NetworkDevice.I3D, dto.NetworkDevice.Name, BradefenObjectKindNumeric.NetworkDevice);
                return;
            }

            if (dto.SnmpDevice != null)
            {
                Device = new SwitchPortDeviceModel(dto.SnmpDevice.I3D, dto.SnmpDevice.DeviceName, BradefenObjectKindNumeric.SnmpDevice);
                return;
            }
            if (dto.SwitchDevice != null)
            {
                Device = new SwitchPortDeviceModel(dto.SwitchDevice.I3D, dto.SwitchDevice.Name, BradefenObjectKindNumeric.SwitchDevice);
            }
            // This check also runs after a switch device was found, so a DTO carrying both ends up
            // with the discovery object as Device.
            if (dto.DiscoveryObject != null)
            {
                // Uses CustomName unless it is null or only whitespace, in which case HostName is
                // shown; this is also the only branch that passes the customer ID to the model.
                Device = new SwitchPortDeviceModel(dto.DiscoveryObject.I3D,dto.DiscoveryObject.CustomerI3D, !string.IsNullOrWhiteSpace(dto.DiscoveryObject.CustomName) ? dto.DiscoveryObject.CustomName : dto.DiscoveryObject.HostName, BradefenObjectKindNumeric.NetworkDiscoveryObject);
            }
        }


        /// <summary>
        /// Builds a new DTO from the current field values; device and customer references carry
        /// little more than their I3D.
        /// </summary>
        public AssetManagementPublicNetworkIPDTO SpecialToDto()
        {
            var dto = new AssetManagementPublicNetworkIPDTO
            {
                I3D = I3D,
                PublicNetworkI3D = PublicNetworkI3D,
                IPAddress = IPAddress,
                Comment = Comment,
            };
            // With a null Customer the null-conditional yields null and the comparison is false,
            // so dto.Customer is left unset, as it is for a customer with I3D 0.
            if (Customer?.I3D> 0)
            {
                dto.Customer = Customer;
            }
            if (Device != null)
            {
                // Each case fills the reference field for the device's kind and sets the other
                // reference fields to null.
                switch (Device.DeviceKind)
                {
                    case BradefenObjectKindNumeric.Device:
                        dto.Device = new AssetManagementDeviceDTO
                        {
                            I3D = Device.I3D
                        };
                        dto.SnmpDevice = null;
                        dto.NetworkDevice = null;
                        dto.SwitchDevice = null;
                        dto.NetworkDevice = null;
                        break;
                    case BradefenObjectKindNumeric.SnmpDevice:
                        dto.Device = null;
                        dto.SnmpDevice = new AssetManagementSNMPDetailDTO
                        {
                            I3D = Device.I3D,
                        };
                        dto.NetworkDevice = null;
                        dto.SwitchDevice = null;
                        dto.NetworkDevice = null;
                        break;

                    case BradefenObjectKindNumeric.NetworkDevice:
                        dto.Device = null;
                        dto.SnmpDevice = null;
                        dto.NetworkDevice = new AssetManagementNetworkDeviceDTO
                        {
                            I3D = Device.I3D,
                            
                        };
                        dto.SwitchDevice = null;
                        dto.DiscoveryObject = null;
                        break;
                    case BradefenObjectKindNumeric.SwitchDevice:
                        dto.Device = null;
                        dto.SnmpDevice = null;
                        dto.NetworkDevice = null;
                        dto.SwitchDevice = new AssetManagementSwitchDTO
                        {
                            I3D = Device.I3D,
                           
                        };
                        dto.NetworkDevice = null;
                        break;
                    case BradefenObjectKindNumeric.NetworkDiscoveryObject:
                        dto.Device = null;
                        dto.SnmpDevice = null;
                        dto.NetworkDevice = null;
                        dto.SwitchDevice = null;
                        // Besides the I3D, the discovery object also gets the displayed device
                        // name written back as its CustomName.
                        dto.DiscoveryObject = new AssetManagementNetworkDiscoveryObjectDTO()
                        {
                            I3D = Device.I3D,
                            CustomName = Device.DeviceName
                        };
                        break;
                        
                    // A kind not listed above leaves the DTO without any device reference.
                    default:
                        dto.Device = null;
                        dto.SnmpDevice = null;
                        dto.NetworkDevice = null;
                        dto.SwitchDevice = null;
                        dto.NetworkDevice = null;
                        break;
                }
            }
            else
            {
                // No device selected: the reference fields are all set to null.
                dto.Device = null;
                dto.SnmpDevice = null;
                dto.NetworkDevice = null;
                dto.SwitchDevice = null;
                dto.NetworkDevice = null;
            }

            return dto;
        }

        
    }
}
