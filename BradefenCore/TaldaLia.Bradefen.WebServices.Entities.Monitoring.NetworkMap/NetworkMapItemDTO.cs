using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap
{
    public class NetworkMapItemDTO
    {
        public int I3D { get; set; }

        public NetworkMapItemType Type { get; set; }

        public Guid FirstSaveGuid { get; set; } = Guid.NewGuid();

        public int ZLevel { get; set; }

        public string Text { get; set; }
    }
}
