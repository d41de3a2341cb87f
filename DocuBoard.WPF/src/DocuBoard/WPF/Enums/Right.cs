namespace DocuBoard.WPF.Enums
{
    /// <summary>
    /// Right IDs that AuthenticationHandler.HasRight checks, by name.
    /// </summary>
    public enum Right
    {
        /// <summary>SupRemo configurations for several devices (the device menus check the same ID).</summary>
        SupRemoEditConfiguration = 20800087
    }
}
