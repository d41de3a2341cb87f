using System.Collections.Generic;
using System.Drawing.Printing;
using TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine;

namespace TaldaLia.Bradefen.WebServices.Entities.ReportEngine
{
    public class ReportDataSettingsDTO
    {
        public bool Color { get; set; }

        public short Copies { get; set; }

        public string Description { get; set; }

        public Duplex Duplex { get; set; }

        public int DuplicateI3D { get; set; }

        public int I3D { get; set; }

        public bool IsFax { get; set; }

        public string MachineName { get; set; }

        public List<ReportDataPageSettingsDTO> PageSettings { get; set; }

        public PageSizeKinds PageSizeKind { get; set; }

        public bool PrintCollated { get; set; }

        public string PrinterName { get; set; }

        public int ReportToGroupI3D { get; set; }

        public int Scale { get; set; }

        public bool ShowPrintDialog { get; set; }

        public bool UsePrinterSettings { get; set; }
    }
}
