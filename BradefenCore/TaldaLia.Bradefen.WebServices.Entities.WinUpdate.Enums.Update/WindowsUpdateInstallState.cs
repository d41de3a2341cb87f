namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Update
{
    public enum WindowsUpdateInstallState
    {
        NotInstalled,
        Installed,
        NoLongerAvailable,
        Installing,
        Missing,
        Superseded,
        Failed,
        Pending,
        OK
    }
}
