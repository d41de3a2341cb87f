namespace TaldaLia.Bradefen.WebServices.Entities
{
    public static class DBConstants
    {
        /// <summary>The SNMP device type of printers.</summary>
        public const string ASSET_TYPE_PRINTER = "Printer";
    }
}
