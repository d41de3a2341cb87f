namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public enum DeviceKind
    {
        Asset
    }
}
