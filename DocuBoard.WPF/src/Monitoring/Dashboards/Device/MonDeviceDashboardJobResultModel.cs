/*
 * Wraps one monitoring job and one device's result of it as a bindable row, with an optional
 * device name and customer name. The three constructors differ only in how many of these values
 * they fill, and the values they leave out stay null. Every property setter goes through Set, so
 * later assignments raise change notifications.
 */
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device;

public class MonDeviceDashboardJobResultModel : PropertyChangedBase
{
    private MonJobDTO _job;
    private MonJobDeviceResultDTO _result;
    private string _name;
    private string _customerName;

    /// <summary>
    /// Name and CustomerName stay null with this overload.
    /// </summary>
    public MonDeviceDashboardJobResultModel(MonJobDTO job, MonJobDeviceResultDTO result)
    {
        Job = job;
        Result = result;
    }

    /// <summary>
    /// CustomerName stays null with this overload.
    /// </summary>
    public MonDeviceDashboardJobResultModel(MonJobDTO job, MonJobDeviceResultDTO result, string deviceName)
    {
        Job = job;
        Result = result;
        Name = deviceName;
    }

    public MonDeviceDashboardJobResultModel(MonJobDTO job, MonJobDeviceResultDTO result, string deviceName, string customerName)
    {
        Job = job;
        Result = result;
        Name = deviceName;
        CustomerName = customerName;
    }

    public MonJobDTO Job
    {
        get => _job;
        set => Set(ref _job, value);
    }

    public MonJobDeviceResultDTO? Result
    {
        get => _result;
        set => Set(ref _result, value);
    }

    public string Name
    {
        get => _name;
        set => Set(ref _name, value);
    }

    public string CustomerName
    {
        get => _customerName;
        set => Set(ref _customerName, value);
    }
}
