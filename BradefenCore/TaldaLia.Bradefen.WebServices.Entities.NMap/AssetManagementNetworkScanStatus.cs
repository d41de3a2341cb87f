namespace TaldaLia.Bradefen.WebServices.Entities.NMap
{
    public enum AssetManagementNetworkScanStatus
    {
        Closed,
        Open,
        Pending,
        Ok,
        NONE,
        Close
    }
}
