namespace DocuBoard.Common.Enums
{
    /// <summary>
    /// Specifies the deployment exit codes
    /// </summary>
    public enum DeploymentExitCodes
    {
        /// <summary>
        /// Installed by system crawler
        /// </summary>
        InstalledBySystemCrawler = 375485,

        /// <summary>
        /// The Installation timeout
        /// </summary>
        InstallationTimeout = 375444,

        /// <summary>
        /// Installfehler 1603
        /// </summary>
        Error1603 = 1603,

        /// <summary>
        /// Package wird bereits durch System Crawler installiert werden.
        /// </summary>
        PackageWillBeAlreadyInstalledBySystemCrawler = 375486,

        /// <summary>
        /// Output file not found
        /// </summary>
        OutputFileNotFound = 375666,

        /// <summary>
        /// Error while parsing exitcode to int 32
        /// </summary>
        ErrorParsingExitcode = 375777
    }
}
