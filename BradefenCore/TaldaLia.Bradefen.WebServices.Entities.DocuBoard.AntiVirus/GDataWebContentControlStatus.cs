namespace TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus
{
    public enum GDataWebContentControlStatus
    {
        Disabled,
        EnabledUserMode,
        EnabledAdminMode
    }
}
