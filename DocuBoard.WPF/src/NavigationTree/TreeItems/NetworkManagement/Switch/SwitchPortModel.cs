/*
 * Represents one switch port as a bindable object and converts it to and from
 * AssetManagementSwitchPortDTO. The port's Type decides how the DTO's VLans list is read and
 * written: a Trunk port keeps only the first VLAN, in PortBasedVLan, any other type keeps all of
 * them in VLans, and a Hybrid port also carries HybridModeVlan. The attached device travels in one
 * of four DTO fields chosen by the device kind, and SetDeviceFromDto reverses that choice when
 * reading.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;
public class SwitchPortModel : PropertyChangedBase
{
    private int _i3d;
    private int _switchI3D;
    private int _portId;
    private SwitchPortSettings _type;
    private SwitchPortDeviceModel _device;
    private List<object> _vLans;
    private AssetManagementVLanDTO _portBasedVLan;
    private AssetManagementVLanDTO _hybridModeVlan;
    private string _portEncoding;
    /// <summary>
    /// Creates a port with I3D 0, no device, an empty PortEncoding and an empty, non-null VLans
    /// list.
    /// </summary>
    public SwitchPortModel(int switchI3D, int portId)
    {
        I3D = 0;
        SwitchI3D = switchI3D;
        PortID = portId;
        PortEncoding = string.Empty;
        VLans = new List<object>();
    }
    public SwitchPortModel(AssetManagementSwitchPortDTO dto)
    {
        I3D = dto.I3D;
        SwitchI3D = dto.SwitchI3D;
        PortID = dto.PortID;
        PortEncoding = dto.PortEncoding;
        Type = dto.Type;
        VLans = new List<object>();
        // For a Trunk port whose DTO lists VLANs A and B, only A is kept, in PortBasedVLan, and
        // VLans stays empty.
        if (Type == SwitchPortSettings.Trunk)
        {
            if (dto.VLans.EmptyIfNull().Any())
            {
                PortBasedVLan = dto.VLans.EmptyIfNull().FirstOrDefault()!;
            }
        }
        else
        {
            if (dto.VLans.EmptyIfNull().Any())
            {
                // ToDto casts each non-null item back to AssetManagementVLanDTO, so only that type
                // may be placed in VLans.
                VLans.AddRange(dto.VLans.EmptyIfNull().Cast<object>());
            }

            if (Type == SwitchPortSettings.Hybrid)
            {
                HybridModeVlan = dto.HybridPortBasedVlan;
            }
        }
        // Device stays null when the DTO carries no device in any of its four fields.
        SetDeviceFromDto(dto);
    }

    public int I3D
    {
        get => _i3d;
        set => Set(ref _i3d, value);
    }
    public int SwitchI3D
    {
        get => _switchI3D;
        set => Set(ref _switchI3D, value);
    }
    public int PortID
    {
        get => _portId;
        set => Set(ref _portId, value);
    }
    public SwitchPortSettings Type
    {
        get => _type;
        set => Set(ref _type, value);
    }
    public SwitchPortDeviceModel Device
    {
        get => _device;
        set => Set(ref _device, value);
    }
    public AssetManagementVLanDTO PortBasedVLan
    {
        get => _portBasedVLan;
        set => Set(ref _portBasedVLan, value);
    }

    /// <summary>
    /// Can contain a single AssetManagementVLanDTO or multiple AssetManagementVLanDTOs
    /// </summary>
    public List<object> VLans
    {
        get => _vLans;
        set => Set(ref _vLans, value);
    }
    public AssetManagementVLanDTO HybridModeVlan
    {
        get => _hybridModeVlan;
        set => Set(ref _hybridModeVlan, value);
    }
    public string PortEncoding
    {
        get => _portEncoding;
        set => Set(ref _portEncoding, value);
    }


    public AssetManagementSwitchPortDTO ToDto()
    {
        var dto = new AssetManagementSwitchPortDTO()
        {
            I3D = this.I3D,
            SwitchI3D = this.SwitchI3D,
            PortID = this.PortID,
            PortEncoding = this.PortEncoding,
            Type = this.Type,
            VLans = new List<AssetManagementVLanDTO>(),
        };
        // Mirrors the constructor: a Trunk port sends only PortBasedVLan, so anything left in
        // VLans is not sent, and a null PortBasedVLan yields an empty list.
        if (Type == SwitchPortSettings.Trunk)
        {
            if (PortBasedVLan != null)
            {
                dto.VLans.Add(PortBasedVLan);
            }
        }
        else
        {
            // Null entries are skipped, so the DTO list can be shorter than VLans.
            if (VLans.EmptyIfNull().Any())
            {
                foreach (var vlan in VLans)
                {
                    if (vlan != null)
                    {
                        dto.VLans.Add((AssetManagementVLanDTO)vlan);
                    }
                }
            }
            // HybridPortBasedVlan is set only for Hybrid ports; for other types it keeps the value
            // the new DTO starts with.
            if (Type == SwitchPortSettings.Hybrid)
            {
                dto.HybridPortBasedVlan = HybridModeVlan;
            }
        }

        // Exactly one of the four device fields receives a stub holding only the device I3D, and
        // the other three are nulled. Every branch returns early, so the clearing below runs only
        // when there is no Device or its kind matches none of the four cases.
        if (Device != null)
        {
            switch (Device.DeviceKind)
            {
                case BradefenObjectKindNumeric.Office:
                    {
                        dto.Device = new AssetManagementDeviceDTO { I3D = Device.I3D };
                        dto.SnmpDevice = null;
                        dto.NetworkDevice = null;
                        dto.SwitchDevice = null;
                        return dto;
                    }
                case BradefenObjectKindNumeric.SNMPDevice:
                    {
                        dto.Device = null;
                        dto.SnmpDevice = new AssetManagementSNMPDetailDTO { I3D = Device.I3D };
                        dto.NetworkDevice = null;
                        dto.SwitchDevice = null;
                        return dto;
                    }
                case BradefenObjectKindNumeric.NetworkDevice:
                    {
                        dto.Device = null;
                        dto.SnmpDevice = null;
                        dto.NetworkDevice = new AssetManagementNetworkDeviceDTO { I3D = Device.I3D };
                        dto.SwitchDevice = null;
                        return dto;
                    }
                case BradefenObjectKindNumeric.Switch:
                    {
                        dto.Device = null;
                        dto.SnmpDevice = null;
                        dto.NetworkDevice = null;
                        dto.SwitchDevice = new AssetManagementSwitchDTO { I3D = Device.I3D };
                        return dto;
                    }
            }
        }

        dto.Device = null;
        dto.SnmpDevice = null;
        dto.NetworkDevice = null;
        dto.SwitchDevice = null;

        return dto;
    }

    /// <summary>
    /// Checks the DTO fields in a fixed order (Device, NetworkDevice, SnmpDevice, SwitchDevice) and
    /// takes the first non-null one, so if several are set the earlier one wins. The Device field
    /// maps to the Office kind. If all four are null, Device is left unchanged.
    /// </summary>
    private void SetDeviceFromDto(AssetManagementSwitchPortDTO dto)
    {
        if (dto.Device != null)
        {
            Device = new(dto.Device.I3D, dto.Device.ShortName, BradefenObjectKindNumeric.Office);
        }
        else if (dto.NetworkDevice != null)
        {
            Device = new(dto.NetworkDevice.I3D, dto.NetworkDevice.Name, BradefenObjectKindNumeric.NetworkDevice);
        }
        else if (dto.SnmpDevice != null)
        {
            Device = new(dto.SnmpDevice.I3D, dto.SnmpDevice.DeviceName, BradefenObjectKindNumeric.SNMPDevice);
        }
        else if (dto.SwitchDevice != null)
        {
            Device = new(dto.SwitchDevice.I3D, dto.SwitchDevice.Name, BradefenObjectKindNumeric.Switch);
        }
    }
}
