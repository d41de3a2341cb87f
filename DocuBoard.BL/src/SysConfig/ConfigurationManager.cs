using System.Configuration;

namespace DocuBoard.BL.SysConfig
{
    /// <summary>
    /// The BL's settings, read once from the program's appSettings.
    /// </summary>
    public class ConfigurationManager
    {
        public static ConfigurationManager Instance { get; } = new ConfigurationManager();

        public DocuBoardConfiguration DocuBoardConfiguration { get; } = new DocuBoardConfiguration();
    }

    public class DocuBoardConfiguration
    {
        /// <summary>
        /// How long the user's rights stay cached, in seconds (appSettings "RightCacheLifeTimeInSeconds", 60 when not set).
        /// </summary>
        public int RightCacheLifeTimeInSeconds { get; } =
            int.TryParse(System.Configuration.ConfigurationManager.AppSettings["RightCacheLifeTimeInSeconds"], out var seconds) ? seconds : 60;
    }
}
