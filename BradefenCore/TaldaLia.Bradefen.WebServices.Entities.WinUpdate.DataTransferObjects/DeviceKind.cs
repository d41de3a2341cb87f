namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    /// <summary>
    /// The kind of the devices a site's node groups: workstations (assets) or servers.
    /// </summary>
    public enum DeviceKind
    {
        Workstation,
        Server,
        Asset = Workstation,
        Desktop = Workstation
    }
}
