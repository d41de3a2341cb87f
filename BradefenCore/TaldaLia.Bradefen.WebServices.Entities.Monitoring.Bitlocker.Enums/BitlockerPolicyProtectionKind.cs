namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Bitlocker.Enums
{
    public enum BitlockerPolicyProtectionKind
    {
        Tpm
    }
}
