namespace RMM.Checks.Shared.Entities.SNMPCheck
{
    /// <summary>
    /// Cipher for SNMPv3 privacy; TripleDES sits last, after the AES members.
    /// </summary>
    public enum V3PrivacyProtocols
    {
        None = 0,
        DES = 1,
        AES128 = 2,
        AES192 = 3,
        AES256 = 4,
        TripleDES = 5,
    }
}
