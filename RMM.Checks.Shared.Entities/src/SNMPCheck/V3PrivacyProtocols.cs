namespace RMM.Checks.Shared.Entities.SNMPCheck
{
    /// <summary>
    /// Cipher for SNMPv3 privacy; TripleDES follows the AES members; plain AES was added after it.
    /// </summary>
    public enum V3PrivacyProtocols
    {
        None = 0,
        DES = 1,
        AES128 = 2,
        AES192 = 3,
        AES256 = 4,
        TripleDES = 5,
        AES = 6,
    }
}
