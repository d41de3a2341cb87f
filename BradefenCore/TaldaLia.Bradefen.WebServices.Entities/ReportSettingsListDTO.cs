namespace TaldaLia.Bradefen.WebServices.Entities
{
    public class ReportSettingsListDTO
    {
        public int I3D { get; set; }
    }
}
