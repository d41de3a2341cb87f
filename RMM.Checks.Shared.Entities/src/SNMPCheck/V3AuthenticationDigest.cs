/*
 * SNMPv3 authentication hash choice; None is 0, the default value.
 */
namespace RMM.Checks.Shared.Entities.SNMPCheck
{
    public enum V3AuthenticationDigest
    {
        None = 0,
        MD5 = 1,
        SHA1 = 2,
        SHA256 = 3,
        SHA384 = 4,
        SHA512 = 5, 
    }
} 
