namespace DocuBoard.WPF.Resources
{
    /// <summary>Status texts of SNMP devices.</summary>
    public static class LangResources
    {
        public static string SNMPDevice_Snmp_Error => LocalizedStrings.Error;
        public static string SNMPDevice_Snmp_Ok => LocalizedStrings.OK;
        public static string SNMPDevice_Snmp_Warning => LocalizedStrings.Warning;
    }
}
