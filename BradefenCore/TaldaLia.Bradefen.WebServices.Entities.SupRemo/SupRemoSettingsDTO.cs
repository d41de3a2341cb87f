namespace TaldaLia.Bradefen.WebServices.Entities.SupRemo
{
    public class SupRemoSettingsDTO
    {
        public bool AllowSetOwnPassword { get; set; }
    }
}
