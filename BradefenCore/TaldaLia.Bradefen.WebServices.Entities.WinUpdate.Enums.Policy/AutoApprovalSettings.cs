namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public enum AutoApprovalSettings
    {
        Allow,
        Deny,
        Manually,
        Ignore
    }
}
