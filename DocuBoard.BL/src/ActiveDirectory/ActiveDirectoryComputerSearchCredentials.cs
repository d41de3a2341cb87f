namespace DocuBoard.BL.ActiveDirectory
{
    /// <summary>
    /// Logon for a computer search: PowerShellListString holds the UserName and Password elements as
    /// XML; ShowAll says whether the search binds with them instead of the current user.
    /// </summary>
    public class ActiveDirectoryComputerSearchCredentials
    {
        public bool ShowAll { get; set; }

        public string PowerShellListString { get; set; }
    }
}
