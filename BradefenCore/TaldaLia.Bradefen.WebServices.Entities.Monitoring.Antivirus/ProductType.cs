namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public enum ProductType
    {
        Defender,
        GData,
        BitDefender,
        Server,
        Antivirus,
        Gdata
    }
}
