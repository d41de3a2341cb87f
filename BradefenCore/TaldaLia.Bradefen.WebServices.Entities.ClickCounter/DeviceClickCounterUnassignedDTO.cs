using System;

namespace TaldaLia.Bradefen.WebServices.Entities.ClickCounter
{
    public class DeviceClickCounterUnassignedDTO
    {
        public int PrinterI3D { get; set; }

        public int CustomerI3D { get; set; }

        public string CounterType { get; set; }

        public string CounterValue { get; set; }

        public DateTime ScanDate { get; set; }
    }
}
