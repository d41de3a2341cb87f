/*
 * Wraps one device row from a customer-site device overview so that it can be bound in the UI,
 * with each property raising change notifications through Caliburn.Micro's Set. The constructor
 * copies the overview DTO's fields. When a restart job is also passed, the constructor replaces
 * the DTO's reboot state with Scheduled and takes the scheduled time from the job's timing start
 * time. Without a job, ScheduledRebootDateTime stays null.
 */
using System;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;

namespace DocuBoard.WPF.Views.SystemCareCenter;

/// <summary>
/// Defines the <see cref="RestartDeviceModel" />
/// </summary>
public class RestartDeviceModel : PropertyChangedBase
{
    private int _deviceI3D;

    public int DeviceI3D
    {
        get => _deviceI3D;
        set => Set(ref _deviceI3D, value);
    }

    private string _customerName;

    public string CustomerName
    {
        get => _customerName;
        set => Set(ref _customerName, value);
    }

    private string _customerSiteName;

    public string CustomerSiteName
    {
        get => _customerSiteName;
        set => Set(ref _customerSiteName, value);
    }

    private string _deviceClass;

    public string DeviceClass
    {
        get => _deviceClass;
        set => Set(ref _deviceClass, value);
    }

    private string _deviceName;

    public string DeviceName
    {
        get => _deviceName;
        set => Set(ref _deviceName, value);
    }

    private DateTime? _lastContact;

    public DateTime? LastContact
    {
        get => _lastContact;
        set => Set(ref _lastContact, value);
    }

    private DateTime? _deviceUptime;

    public DateTime? DeviceUptime
    {
        get => _deviceUptime;
        set => Set(ref _deviceUptime, value);
    }

    /// <summary>
    /// RebootState
    /// </summary>
    private DeviceRebootState _rebootState;

    public DeviceRebootState RebootState
    {
        get => _rebootState;
        set => Set(ref _rebootState, value);
    }

    /// <summary>
    /// Scheduled time of mon job
    /// </summary>
    private DateTime? _scheduledRebootDateTime;

    public DateTime? ScheduledRebootDateTime
    {
        get => _scheduledRebootDateTime;
        set => Set(ref _scheduledRebootDateTime, value);
    }

    /// <summary>
    /// Spotlight of device
    /// </summary>
    private string _quickNote;

    public string QuickNote
    {
        get => _quickNote;
        set => Set(ref _quickNote, value);
    }

    /// <summary>
    /// The optional job takes priority over the DTO: its presence alone marks the device as
    /// scheduled.
    /// </summary>
    public RestartDeviceModel(CustomerSiteDeviceOverviewDTO dto, MonJobDTO restartJob = null)
    {
        DeviceI3D = dto.DeviceI3D;
        CustomerName = dto.CustomerName;
        CustomerSiteName = dto.CustomerSiteName;
        DeviceClass = dto.DeviceClass;
        DeviceName = dto.DeviceName;
        LastContact = dto.LastContact;
        DeviceUptime = dto.DeviceUptime;
        QuickNote = dto.QuickNote;
        RebootState = dto.RebootState;

        // With no job, the device keeps whatever reboot state the DTO reported.
        if (restartJob is null)
        {
            return;
        }

        // This overwrites the state assigned from the DTO above, so these assignments must stay in
        // this order.
        RebootState = DeviceRebootState.Scheduled;
        // TimingSetting is dereferenced without a check, so any job passed in needs a timing
        // setting.
        ScheduledRebootDateTime = restartJob.TimingSetting.StartTime;
    }
}
