/*
 * Event message pairing a MonCheckDTO with a MonCheckToDeviceAssignmentDTO, both set once in the
 * constructor and exposed read-only.
 */
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;

namespace DocuBoard.WPF.Events.Monitoring.Checks
{
    public class OnMonCheckCreated
    {
        public OnMonCheckCreated(MonCheckDTO check, MonCheckToDeviceAssignmentDTO assignment)
        {
            Check = check;
            Assignment = assignment;
        }

        public MonCheckDTO Check { get; }
        public MonCheckToDeviceAssignmentDTO Assignment { get; }
    }
}
