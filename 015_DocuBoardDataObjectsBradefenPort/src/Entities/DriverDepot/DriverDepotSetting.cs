namespace DocuBoard.DataObjects.Entities.DriverDepot
{
    /// <summary>
    /// The stored settings of the driver depot.
    /// </summary>
    public class DriverDepotSetting : ILocalInformation
    {
    }
}
