namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update
{
    public enum InstallationImpact
    {
    }
}
