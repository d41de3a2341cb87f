using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings
{
    public class DocumentationPagesStylesDTO
    {
        public DateTime ChangedAt { get; set; }

        public string DefaultFont { get; set; }

        public int HeaderStyleI3D { get; set; }

        public int TableStyleI3D { get; set; }
    }
}
