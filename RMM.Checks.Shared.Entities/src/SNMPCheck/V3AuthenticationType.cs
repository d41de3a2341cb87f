/*
 * SNMPv3 security level; NoAuthNoPriv is 2, so default zero means AuthNoPriv.
 */
namespace RMM.Checks.Shared.Entities.SNMPCheck
{
    public enum V3AuthenticationType
    {
        AuthNoPriv = 0,
        AuthPriv = 1,
        NoAuthNoPriv = 2,
    }
}
