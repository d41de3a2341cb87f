namespace DocuBoard.DataObjects.Entities.DriverDepot.Protocol.Ftp
{
    public enum DriverDepotFtpEncryption
    {
        None,
        Explicit,
        Implicit
    }
}
