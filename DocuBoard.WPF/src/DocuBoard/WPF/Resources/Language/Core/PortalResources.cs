namespace DocuBoard.WPF.Resources.Language.Core
{
    /// <summary>
    /// Texts shared with the customer portal.
    /// </summary>
    public static class PortalResources
    {
        /// <summary>The text an agent shortcut of the screen capture kind is saved with.</summary>
        public static string AgentShortcutScreenCapture => "Bildschirmaufnahme";
    }
}
