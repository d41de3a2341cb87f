namespace TaldaLia.Bradefen.WebServices.Entities.Core.Filter
{
    public class BradefenConnectionHelpdeskStatusFilter
    {
    }
}
