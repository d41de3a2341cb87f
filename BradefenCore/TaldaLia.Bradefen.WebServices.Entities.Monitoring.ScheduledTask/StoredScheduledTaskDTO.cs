using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask
{
    public class StoredScheduledTaskDTO : StoredScheduledTaskPreviewDTO
    {
        public string Data { get; set; }

        public List<StoredScheduledTaskDTO> ObjectToList()
        {
            return new List<StoredScheduledTaskDTO> { this };
        }
    }
}
