using System.ComponentModel;

namespace TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine
{
    /// <summary>
    /// The pages a paper-tray setting applies to.
    /// </summary>
    public enum BinSettingsRange
    {
        [Description("Erste Seite")]
        FirstPage,

        [Description("Folgeseiten")]
        FollowingPages,

        [Description("Letzte Seite")]
        LastPage
    }
}
