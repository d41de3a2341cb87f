namespace DocuBoard.DataObjects.Entities.DriverDepot.Protocol
{
    /// <summary>
    /// A way to reach the driver depot's repository; the settings page lists one object per protocol.
    /// </summary>
    public interface IDriverDepotBaseProtocol
    {
        DriverDepotProtocolType Protocol { get; }

        string ProtocolDisplayString { get; }
    }

    public enum DriverDepotProtocolType
    {
        Ftp,
        Sftp
    }
}
