namespace DocuBoard.BL.DomainWhois.Enums
{
    /// <summary>
    /// Top-level domains whose whois answers are trimmed in their own way.
    /// </summary>
    public enum TldTypes
    {
        AERO,
        AF,
        BIZ,
        CA,
        COM,
        DE,
        DK,
        EDU,
        FR,
        IN,
        IT,
        NET,
        ORG
    }
}
