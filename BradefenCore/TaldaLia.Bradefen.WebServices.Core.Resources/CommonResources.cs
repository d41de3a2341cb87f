namespace TaldaLia.Bradefen.WebServices.Core.Resources
{
    /// <summary>Texts the web service shares with its clients.</summary>
    public static class CommonResources
    {
        public static string uppercase_delete => "Löschen";
        public static string SNMPCheck => "SNMP-Check";
    }
}
