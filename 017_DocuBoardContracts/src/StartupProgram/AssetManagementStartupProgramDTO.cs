namespace DocuBoard.Contracts.StartupProgram
{
    /// <summary>
    /// One startup program read from a remote computer by IStartupProgramService. No caller reads
    /// its values yet.
    /// </summary>
    public class AssetManagementStartupProgramDTO
    {
    }
}
