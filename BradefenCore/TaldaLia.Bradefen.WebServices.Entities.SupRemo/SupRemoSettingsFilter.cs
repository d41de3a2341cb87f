namespace TaldaLia.Bradefen.WebServices.Entities.SupRemo
{
    public class SupRemoSettingsFilter
    {
    }
}
