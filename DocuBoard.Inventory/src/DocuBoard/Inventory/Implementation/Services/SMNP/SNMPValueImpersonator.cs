namespace DocuBoard.Inventory.Implementation.Services.SMNP;

/// <summary>
/// Dieses Objekt stellt stellvertretend die Werte für die SNMP-Abfrage bereit.
/// </summary>
public class SNMPValueImpersonator
{
    /// <summary>
    /// Die eingegebene IpAdresse.
    /// </summary>
    public string IpAddress { get; set; }

    /// <summary>
    /// Der eingegebene CommunityString.
    /// </summary>
    public string CommunityString { get; set; }

    /// <summary>
    /// Der eingegebene Oid.
    /// </summary>
    public string OidValue { get; set; }
}
