namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device.DeviceAssignments;

/// <summary>
/// Kind of policy assigned to a device.
/// </summary>
public enum AssignmentType
{
    WindowsUpdate
}
