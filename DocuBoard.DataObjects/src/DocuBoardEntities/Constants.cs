namespace DocuBoard.Entities
{
    /// <summary>
    /// Fixed values of the inventory, grouped by area.
    /// </summary>
    public static class Constants
    {
        public static class NET
        {
            public static class Networks
            {
                public static class Printer
                {
                    /// <summary>The SNMP community printers answer on by default.</summary>
                    public const string COMMUNITY_STRING = "public";
                }
            }
        }
    }
}
