/*
 * Wraps an antivirus assignment DTO in an observable object for the UI. The constructor copies the
 * DTO's fields, and ToDto builds a new DTO from the current values. Every property raises change
 * notification through Set. Switching IsActive from true to false also resets PolicyI3D to 0.
 */
using Caliburn.Micro;
using Bradefen.Interfaces.ItPlaner;
using System;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using DocuBoard.WPF.Views.General;

namespace DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;

public class AntivirusDeviceConfigurationAssignment : PropertyChangedBase
{
    private int _customerI3D;
    private int? _customerSiteI3D;

    private ChecklistVirtualObjectKind? _deviceCategory;
    private int? _deviceI3D;


    private bool _isActive;

    private int _policyI3D;
    private TimingSetting? _quickScanSettings;
    private TimingSetting? _fullScanSettings;
    private int? _editorI3D;
    private DateTime? _changeDate;
    private int _i3D;

    /// <summary>
    /// Copies each field from the DTO. The scan settings are wrapped in new TimingSetting objects
    /// only when the DTO has them, so missing ones stay null.
    /// </summary>
    public AntivirusDeviceConfigurationAssignment(AntivirusDeviceConfigurationAssignmentDTO assignmentDto)
    {
        I3D = assignmentDto.I3D;
        CustomerI3D = assignmentDto.CustomerI3D;
        CustomerSiteI3D = assignmentDto.CustomerSiteI3D;
        DeviceCategory = assignmentDto.DeviceCategory;
        DeviceI3D = assignmentDto.DeviceI3D;
        IsActive = assignmentDto.IsActive;
        // PolicyI3D is set after IsActive, so the DTO's policy id is kept even for an inactive
        // assignment, because the reset in IsActive has already run by then.
        PolicyI3D = assignmentDto.PolicyI3D;

        if (assignmentDto.QuickScanSettings is not null)
        {
            QuickScanSettings = new TimingSetting(assignmentDto.QuickScanSettings);
        }

        if (assignmentDto.FullScanSettings is not null)
        {
            FullScanSettings = new TimingSetting(assignmentDto.FullScanSettings);
        }

        EditorI3D = assignmentDto.EditorI3D;
        ChangeDate = assignmentDto.ChangeDate;
    }

    public AntivirusDeviceConfigurationAssignment()
    {
    }

    /// <summary>
    /// Mirrors the constructor field for field. Null scan settings stay null through the ?. calls.
    /// </summary>
    public AntivirusDeviceConfigurationAssignmentDTO ToDto() =>
        new()
        {
            I3D = I3D,
            CustomerI3D = CustomerI3D,
            CustomerSiteI3D = CustomerSiteI3D,
            DeviceCategory = DeviceCategory,
            DeviceI3D = DeviceI3D,
            IsActive = IsActive,
            PolicyI3D = PolicyI3D,
            QuickScanSettings = QuickScanSettings?.ToDto(),
            FullScanSettings = FullScanSettings?.ToDto(),
            EditorI3D = EditorI3D,
            ChangeDate = ChangeDate
        };

    public int I3D
    {
        get => _i3D;
        set => Set(ref _i3D, value);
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

    /// <summary>
    /// Die Kategorie für die diese Zuweisung verwendet wird
    /// </summary>
    public ChecklistVirtualObjectKind? DeviceCategory
    {
        get => _deviceCategory;
        set => Set(ref _deviceCategory, value);
    }

    public int? DeviceI3D
    {
        get => _deviceI3D;
        set => Set(ref _deviceI3D, value);
    }

    public bool IsActive
    {
        get => _isActive;
        set
        {
            // Set returns false when the value is unchanged, so the reset runs only on a real
            // change to false. For example, a PolicyI3D of 7 becomes 0 when IsActive goes from
            // true to false, but stays 7 when false is set again or when IsActive becomes true.
            if (!Set(ref _isActive, value) || IsActive)
            {
                return;
            }

            PolicyI3D = 0;
        }
    }

    public int PolicyI3D
    {
        get => _policyI3D;
        set => Set(ref _policyI3D, value);
    }

    public TimingSetting? QuickScanSettings
    {
        get => _quickScanSettings;
        set => Set(ref _quickScanSettings, value);
    }

    public TimingSetting? FullScanSettings
    {
        get => _fullScanSettings;
        set => Set(ref _fullScanSettings, value);
    }

    public DateTime? ChangeDate
    {
        get => _changeDate;
        set => Set(ref _changeDate, value);
    }

    public int? EditorI3D
    {
        get => _editorI3D;
        set => Set(ref _editorI3D, value);
    }

}
