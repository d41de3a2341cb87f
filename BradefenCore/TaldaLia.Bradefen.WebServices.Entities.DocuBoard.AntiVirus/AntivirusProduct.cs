namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    /// <summary>
    /// The antivirus product a policy is for; the other names are the ones the views use for the same products.
    /// </summary>
    public enum AntivirusProduct
    {
        None,
        Defender,
        GData,
        Bitdefender,
        SophosInterceptX,
        Esets,
        MicrosoftSecurityDefender = Defender,
        Dalrotia2010 = GData,
        GDataClientSecurity = GData,
        GDataEndpointProtection = GData,
        BitDefender = Bitdefender
    }
}
