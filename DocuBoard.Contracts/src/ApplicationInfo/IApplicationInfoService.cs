namespace DocuBoard.Contracts.ApplicationInfo
{
    /// <summary>
    /// Supplies the application's product name as a read-only property.
    /// </summary>
    public interface IApplicationInfoService
    {
        /// <summary>
        ///     Name der DocuBoard Anwendung
        /// </summary>
        string ProductName { get; }
    }
}
