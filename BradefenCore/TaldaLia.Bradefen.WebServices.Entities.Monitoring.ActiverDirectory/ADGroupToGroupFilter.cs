namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public class ADGroupToGroupFilter
    {
    }
}
