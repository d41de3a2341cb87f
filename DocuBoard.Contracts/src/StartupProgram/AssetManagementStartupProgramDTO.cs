namespace DocuBoard.Contracts.StartupProgram
{
    /// <summary>
    /// One startup program read from a remote computer by IStartupProgramService.
    /// </summary>
    public class AssetManagementStartupProgramDTO
    {
        public string Name { get; set; }
        public string Command { get; set; }
        public string Location { get; set; }
        public string User { get; set; }
    }
}
