namespace TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine
{
    public class ReportDataPageSettingsDTO
    {
        public int BinRawKind { get; set; }

        public int I3D { get; set; }

        public bool Landscape { get; set; }

        public BinSettingsRange Range { get; set; }

        public int SizeRawKind { get; set; }
    }
}
