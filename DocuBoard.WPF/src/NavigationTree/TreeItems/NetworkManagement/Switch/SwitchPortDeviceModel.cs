/*
 * Bindable reference to the device attached to a switch port, holding its I3D, display name, kind
 * and, optionally, its customer's I3D. SwitchPortModel uses the kind to decide which DTO field
 * carries the device.
 */
using Bradefen.Interfaces;
using TaldaLia.Bradefen.RibbonModel.Extensions;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;

public class SwitchPortDeviceModel : PropertyChangedBase
{
    private int _i3d;
    private string _deviceName;
    private BradefenObjectKindNumeric _deviceKind;
    private int _customerI3D;
    /// <summary>
    /// Leaves CustomerI3D at 0; SwitchPortModel uses this form when it reads a device from a port
    /// DTO.
    /// </summary>
    public SwitchPortDeviceModel(int i3d, string name, BradefenObjectKindNumeric kind)
    {
        I3D = i3d;
        DeviceName = name;
        DeviceKind = kind;
    }
    public SwitchPortDeviceModel(int i3d, int customerI3d, string name, BradefenObjectKindNumeric kind)
    {
        I3D = i3d;
        CustomerI3D = customerI3d;
        DeviceName = name;
        DeviceKind = kind;
    }
    public int I3D
    {
        get => _i3d;
        set => Set(ref _i3d, value);
    }
    public int CustomerI3D
    {
        get => _customerI3D;
        set => Set(ref _customerI3D, value);
    }
    public string DeviceName
    {
        get => _deviceName;
        set => Set(ref _deviceName, value);
    }
    public BradefenObjectKindNumeric DeviceKind
    {
        get => _deviceKind;
        set => Set(ref _deviceKind, value);
    }
}
