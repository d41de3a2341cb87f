using System;
using Bradefen.Interfaces.DocuBoard.Documentation;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings
{
    public class DocumentationPagesTableStyleDTO
    {
        public DateTime ChangedAt { get; set; }

        public int ChangedBy { get; set; }

        public int I3D { get; set; }

        public string TableBorderColor { get; set; }

        public DocumentationTableBorderLineStyle TableBorderLineStyle { get; set; }

        public string TableHeaderBackgroundColor { get; set; }

        public bool TableHeaderBold { get; set; }

        public string TableHeaderMode { get; set; }

        public string TableStyleName { get; set; }
    }
}
