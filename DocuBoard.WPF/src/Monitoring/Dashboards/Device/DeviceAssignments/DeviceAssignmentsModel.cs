/*
 * One device's policy assignment row: name, priority, and flags for the winning policy or a
 * priority conflict.
 */
namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device.DeviceAssignments;

public class DeviceAssignmentsModel
{
    public AssignmentType AssignmentType { get; set; }
    public int DeviceI3D { get; set; }
    public string Name { get; set; }
    public int Priority { get; set; }
    public bool IsDefault { get; set; }
    public bool PriorityError { get; set; }
}
