using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public class GDataActiveDeviceCounts
    {
        public List<GDataBusinessAccountDeviceCount> LastMonthCounts { get; set; }

        public List<GDataBusinessAccountDeviceCount> ThisMonthCounts { get; set; }
    }
}
