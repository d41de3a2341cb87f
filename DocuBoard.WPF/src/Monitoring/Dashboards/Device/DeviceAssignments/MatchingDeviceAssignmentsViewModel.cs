/*
 * Loads the Windows Update policies that match a device and turns them into display rows.
 * Initialize passes the device key to the loader, which calls the update service. On failure it
 * logs the service message and leaves the current list untouched. Otherwise it marks the policy
 * whose priority beats every other as default, and flags every row with PriorityError when none
 * does. The finished collection then replaces AllMatchingDevicePolicies in a single assignment.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device.DeviceAssignments;

public class MatchingDeviceAssignmentsViewModel : Screen
{
    private readonly IWindowsUpdateService _windowsUpdateService;
    private ObservableCollection<DeviceAssignmentsModel> _allMatchingDevicePolicies;

    public MatchingDeviceAssignmentsViewModel(IWindowsUpdateService windowsUpdateService)
    {
        _windowsUpdateService = windowsUpdateService;
    }

    public ObservableCollection<DeviceAssignmentsModel> AllMatchingDevicePolicies
    {
        get => _allMatchingDevicePolicies;
        set => Set(ref _allMatchingDevicePolicies, value);
    }

    public async Task Initialize(int deviceI3D)
    {
        await LoadWuDeviceAssignments(deviceI3D);
    }
    private async Task LoadWuDeviceAssignments(int deviceI3D)
    {
        Result<List<WindowsUpdatePolicyDTO>> deviceAssignmentResult = await _windowsUpdateService.GetAllMatchingWindowsUpdatePoliciesForDevice(deviceI3D);
        if (!deviceAssignmentResult.IsSuccess)
        {
            DocuBoardLogging.DocuBoardBllLogger.Error($"Couldn't get Windows Update assignments for device {deviceI3D}: {deviceAssignmentResult.Message}");
            return;
        }

        ObservableCollection<DeviceAssignmentsModel> matchingDevicePolicies = deviceAssignmentResult.Data
            .Select(wuPolicy => new DeviceAssignmentsModel
            {
                AssignmentType = AssignmentType.WindowsUpdate,
                DeviceI3D = deviceI3D,
                Name = wuPolicy.Name,
                Priority = wuPolicy.Priority,
                IsDefault = deviceAssignmentResult.Data.Where(y => y.I3D != wuPolicy.I3D).All(x => x.Priority < wuPolicy.Priority)
            }).ToObservableCollection();

        // An empty result also reaches this line: All is true on an empty list, but ForEach then
        // has nothing to flag.
        if (matchingDevicePolicies.All(x => !x.IsDefault)) matchingDevicePolicies.ForEach(x => x.PriorityError = true);

        // The whole collection is swapped in at once, so Set raises one change notification for
        // the property.
        AllMatchingDevicePolicies = matchingDevicePolicies;
    }
}
