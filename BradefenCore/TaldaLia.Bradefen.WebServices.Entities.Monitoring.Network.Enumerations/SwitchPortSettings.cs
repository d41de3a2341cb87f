namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.Enumerations
{
    public enum SwitchPortSettings
    {
        Hybrid,
        Trunk
    }
}
