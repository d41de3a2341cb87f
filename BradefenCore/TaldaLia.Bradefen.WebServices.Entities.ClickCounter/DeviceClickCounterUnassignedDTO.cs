using System;

namespace TaldaLia.Bradefen.WebServices.Entities.ClickCounter
{
    public class DeviceClickCounterUnassignedDTO
    {
        public string CounterType { get; set; }

        public string CounterValue { get; set; }

        public DateTime ScanDate { get; set; }
    }
}
