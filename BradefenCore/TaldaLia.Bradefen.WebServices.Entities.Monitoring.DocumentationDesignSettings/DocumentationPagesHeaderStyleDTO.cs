using System;
using Bradefen.Interfaces.DocuBoard.Documentation;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings
{
    public class DocumentationPagesHeaderStyleDTO
    {
        public int BackColor { get; set; }

        public bool Bold { get; set; }

        public DateTime ChangedAt { get; set; }

        public string Font { get; set; }

        public int FontSize { get; set; }

        public int ForeColor { get; set; }

        public string HeaderStyleName { get; set; }

        public string HorizontalAlign { get; set; }

        public int I3D { get; set; }

        public bool Kursiv { get; set; }

        public bool ToUpper { get; set; }

        public bool Underlined { get; set; }

        public DocumentationParagraphUnderlineType UnderlineType { get; set; }
    }
}
