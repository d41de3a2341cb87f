namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network
{
    public enum StateFilteration
    {
        Active
    }
}
