namespace TaldaLia.Bradefen.WebServices.Entities.ReportEngine.ImportExport
{
    public class ReportDataQueryNodeDTO
    {
        public ReportDataQueryNodeDTO(object item)
        {
            Value = item;
        }

        public int I3D { get; set; }

        public string Name { get; set; }

        public string Statement { get; set; }

        public int? SuperQueryI3D { get; set; }

        public object Value { get; set; }
    }
}
