namespace DocuBoard.WPF.Views.Shell
{
    /// <summary>
    /// The module tabs of the main shell.
    /// </summary>
    public enum ShellSelectedTab
    {
        Inventory,
        Monitoring,
        PatchManagement,
        Security,
        DirectNow
    }
}
