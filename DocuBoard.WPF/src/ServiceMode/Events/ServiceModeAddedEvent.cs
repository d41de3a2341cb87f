/*
 * Message carrying a newly added MonServiceMode, set through the constructor and still writable
 * afterwards.
 */
namespace DocuBoard.WPF.Views.ServiceMode.Events
{
    public class ServiceModeAddedEvent
    {
        public ServiceModeAddedEvent(MonServiceMode serviceMode)
        {
            this.ServiceMode = serviceMode;
        }

        public MonServiceMode ServiceMode { get; set; } 
    }
}
