/*
 * Holds one switch as a bindable object, copying every field to and from an
 * AssetManagementSwitchDTO and keeping one SwitchPortModel per port. Each property setter goes
 * through Caliburn's Set, which raises change notification only when the value actually changes.
 * The DTO constructor and UpdateFromDto both rebuild Ports from dto.Ports sorted by PortID, but
 * only the constructor drops duplicate PortIDs and ports numbered above PortCount. ToDto converts
 * each port back to a DTO, again sorted by PortID.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Switch;

public class SwitchModel : PropertyChangedBase
{
    private int _i3d;
    private int _customerI3D;
    private int? _customerSiteI3D;
    private string _name;
    private string _description;
    private string _model;
    private string _macAddress;
    private string _type;
    private string _firmwareVersion;
    private string _managementIp;
    private int _portCount;
    private BindableCollection<SwitchPortModel> _ports;
    private int? _customerAssignmentI3D;
    /// <summary>
    /// Builds a switch with I3D 0 and an empty, non-null Ports collection, so ToDto produces an
    /// empty port list until ports are added.
    /// </summary>
    public SwitchModel(int customerI3D, int? customerSiteI3D)
    {
        I3D = 0;
        CustomerI3D = customerI3D;
        CustomerSiteI3D = customerSiteI3D;
        Ports = new BindableCollection<SwitchPortModel>();
    }
    public SwitchModel(AssetManagementSwitchDTO dto)
    {
        I3D = dto.I3D;
        CustomerI3D = dto.CustomerI3D;
        CustomerSiteI3D = dto.CustomerSiteI3D;
        Name = dto.Name;
        Description = dto.Description;
        Model = dto.Model;
        MacAddress = dto.MacAddress;
        Type = dto.Type;
        FirmwareVersion = dto.FirmwareVersion;
        ManagementIP = dto.ManagementIP;
        PortCount = dto.PortCount;
        CustomerAssignmentI3D = dto.CustomerAssignmentI3D;
        Ports = new BindableCollection<SwitchPortModel>();
        // PortCount is assigned above and must stay before this loop, because the Where filter
        // reads it. With PortCount 8 and incoming PortIDs 3, 3, 9, 1, DistinctBy keeps the first
        // 3, Where drops 9, and ports 3 and 1 are added. A null dto.Ports list is treated as
        // empty.
        foreach (var port in dto.Ports
                     .EmptyIfNull()
                     .DistinctBy(x => x.PortID)
                    .Where(x => x.PortID <= PortCount))
        {
            Ports.Add(new SwitchPortModel(port));
        }
        // Replaces the collection with a sorted copy, so the example above ends as 1, 3; this
        // assigns a new instance, whereas UpdateFromDto sorts the existing one in place.
        Ports = new BindableCollection<SwitchPortModel>(Ports.OrderBy(x => x.PortID));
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
    public int? CustomerSiteI3D
    {
        get => _customerSiteI3D;
        set => Set(ref _customerSiteI3D, value);
    }
    public string Name
    {
        get => _name;
        set => Set(ref _name, value);
    }
    public string Description
    {
        get => _description;
        set => Set(ref _description, value);
    }
    public string Model
    {
        get => _model;
        set => Set(ref _model, value);
    }
    public string MacAddress
    {
        get => _macAddress;
        set => Set(ref _macAddress, value);
    }
    public string Type
    {
        get => _type;
        set => Set(ref _type, value);
    }
    public string FirmwareVersion
    {
        get => _firmwareVersion;
        set => Set(ref _firmwareVersion, value);
    }
    public string ManagementIP
    {
        get => _managementIp;
        set => Set(ref _managementIp, value);
    }
    public int PortCount
    {
        get => _portCount;
        set => Set(ref _portCount, value);
    }
    public int? CustomerAssignmentI3D
    {
        get => _customerAssignmentI3D;
        set => Set(ref _customerAssignmentI3D, value);
    }
    public BindableCollection<SwitchPortModel> Ports
    {
        get => _ports;
        set => Set(ref _ports, value);
    }
    /// <summary>
    /// Scalar fields are copied directly, and each port is converted through SwitchPortModel.ToDto.
    /// </summary>
    public AssetManagementSwitchDTO ToDto()
    {
        var dto = new AssetManagementSwitchDTO
        {
            I3D = I3D,
            CustomerI3D = CustomerI3D,
            CustomerSiteI3D = CustomerSiteI3D,
            Name = Name,
            Description = Description,
            Model = Model,
            MacAddress = MacAddress,
            Type = Type,
            FirmwareVersion = FirmwareVersion,
            ManagementIP = ManagementIP,
            PortCount = PortCount,
            CustomerAssignmentI3D = CustomerAssignmentI3D,
            Ports = new List<AssetManagementSwitchPortDTO>()
        };
        foreach (var port in Ports)
        {
            dto.Ports.Add(port.ToDto());
        }
        // Sorting here keeps the output ordered by PortID even if ports were added to Ports out of
        // order after construction.
        dto.Ports = dto.Ports.OrderBy(x => x.PortID).ToList();
        return dto;
    }
    /// <summary>
    /// Overwrites this instance instead of creating a new one, and refills the existing Ports
    /// collection rather than replacing it, so anything bound to either keeps the same objects.
    /// </summary>
    public void UpdateFromDto(AssetManagementSwitchDTO dto)
    {
        I3D = dto.I3D;
        CustomerI3D = dto.CustomerI3D;
        CustomerSiteI3D = dto.CustomerSiteI3D;
        Name = dto.Name;
        Description = dto.Description;
        Model = dto.Model;
        MacAddress = dto.MacAddress;
        Type = dto.Type;
        FirmwareVersion = dto.FirmwareVersion;
        ManagementIP = dto.ManagementIP;
        PortCount = dto.PortCount;
        CustomerAssignmentI3D = dto.CustomerAssignmentI3D;
        // Unlike the constructor, this path keeps duplicate PortIDs and ports above PortCount; as
        // there, a null dto.Ports list is treated as empty.
        Ports.Clear();
        foreach (var port in dto.Ports.EmptyIfNull())
        {
            Ports.Add(new SwitchPortModel(port));
        }
        // ToList materializes the sorted order before the second Clear; OrderBy is lazy, so
        // without it AddRange would enumerate the already emptied collection and add nothing.
        var orderedPorts = Ports.OrderBy(x => x.PortID).ToList();
        Ports.Clear();
        Ports.AddRange(orderedPorts);
    }
}
