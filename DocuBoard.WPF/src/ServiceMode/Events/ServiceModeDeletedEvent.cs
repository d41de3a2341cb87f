/*
 * Message carrying only the I3D of a deleted service mode, not the object itself.
 */
namespace DocuBoard.WPF.Views.ServiceMode.Events
{
    public class ServiceModeDeletedEvent
    {
        public ServiceModeDeletedEvent(int serviceModeI3D)
        {
            this.ServiceModeI3D = serviceModeI3D;
        }
        public int ServiceModeI3D { get; set; }
    }
}
