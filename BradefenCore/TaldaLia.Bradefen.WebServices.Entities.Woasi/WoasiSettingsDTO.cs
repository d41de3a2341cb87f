namespace TaldaLia.Bradefen.WebServices.Entities.Woasi
{
    public class WoasiSettingsDTO
    {
    }
}
