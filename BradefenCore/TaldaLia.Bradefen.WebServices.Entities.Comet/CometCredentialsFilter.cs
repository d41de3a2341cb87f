namespace TaldaLia.Bradefen.WebServices.Entities.Comet
{
    public class CometCredentialsFilter
    {
        public int CustomerI3D { get; set; }

        public bool ForceLoadFromOffice { get; set; }
    }
}
