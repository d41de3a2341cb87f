namespace TaldaLia.Bradefen.WebServices.Entities.Administration.AssetManagement
{
    /// <summary>
    /// The team an event log entry is forwarded to.
    /// </summary>
    public enum AssetManagementEventCategoryType
    {
        None,
        Server,
        Network,
        Accounting,
        HelpDesk,
        Forward
    }
}
