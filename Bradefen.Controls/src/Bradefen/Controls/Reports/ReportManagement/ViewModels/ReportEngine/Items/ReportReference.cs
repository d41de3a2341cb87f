namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items
{
    /// <summary>
    /// Where one report shows up across the report groups: how many visible entries it has, the
    /// names of their groups ("A, B, "), and the number that marks its entries as the same report.
    /// </summary>
    public class ReportReference
    {
        public int ReportDataI3D { get; set; }

        public int CountOfReports { get; set; }

        public string Groups { get; set; }

        public int HybridNr { get; set; }
    }
}
