/*
 * Holds one monitoring check and its device results for binding, and keeps the check current from
 * published update events. Initialize sets the check, then Update replaces the result collection
 * and picks the newest result. The constructor subscribes the instance to the event aggregator, so
 * HandleAsync runs on the publishing thread and copies matching data into the existing Check
 * object instead of replacing it.
 */
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using Caliburn.Micro;
using DocuBoard.BL.Events.Monitoring;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device;

public class MonCheckWithResultsViewModel : PropertyChangedBase, IHandle<OnMonChecksUpdated>
{
    private MonCheck? _check;
    private MonCheckDeviceResultDTO? _lastResult;
    private BindableCollection<MonCheckDeviceResultDTO> _results;

    public MonCheckWithResultsViewModel()
    {
        IoC.Get<IEventAggregator>().SubscribeOnPublishedThread(this);
    }

    public MonCheck? Check
    {
        get => _check;
        set => Set(ref _check, value);
    }

    public MonCheckDeviceResultDTO? LastResult
    {
        get => _lastResult;
        set => Set(ref _lastResult, value);
    }

    public BindableCollection<MonCheckDeviceResultDTO> Results
    {
        get => _results;
        set => Set(ref _results, value);
    }

    public CheckToBundleAssignmentStatus CheckToBundleAssignmentStatus { get; set; }

    public MonCheckWithResultsViewModel Initialize(MonCheck check, IEnumerable<MonCheckDeviceResultDTO> results)
    {
        Check = check;

        Update(results);

        return this;
    }

    public void Update(IEnumerable<MonCheckDeviceResultDTO> results)
    {
        Results = new BindableCollection<MonCheckDeviceResultDTO>(results);

        // With no results LastResult is not cleared and keeps whatever value it had before, while
        // Results is already the new empty collection.
        if (!Results.Any())
            return;

        // Newest by ExecutedAt: results run at 10:00 and 12:00 give the 12:00 one.
        LastResult = Results.OrderByDescending(result => result.ExecutedAt).First();
    }

    public Task HandleAsync(OnMonChecksUpdated message, CancellationToken token)
    {
        if (Check == null)
            return Task.CompletedTask;

        // Matched by I3D; if the message holds no such check, Check stays unchanged.
        var check = message.Checks.FirstOrDefault(x => x.I3D == Check.I3D);
        if (check != null)
            Check.FromDto(check);

        return Task.CompletedTask;
    }
}
