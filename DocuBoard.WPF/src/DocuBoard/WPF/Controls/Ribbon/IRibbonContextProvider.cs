using DevExpress.Xpf.Ribbon;

namespace DocuBoard.WPF.Controls.Ribbon
{
    /// <summary>
    /// Muss das Interface eines Views implementieren, um Kontext in der Ribbonbar zu setzen.
    /// </summary>
    public interface IRibbonContextProvider
    {
        /// <summary>
        /// Die RibbonControl des aktuellen Views.
        /// Wird gesetzt sobald das übergeordnete Main-Window es an den View übergeben hat
        /// </summary>
        RibbonControl RibbonControl { get; set; }

        /// <summary>
        /// Ribbon Gruppen des aktuellen Views.
        /// Wird gesetzt sobald das übergeordnete Main-Window es an den View übergeben hat
        /// </summary>
        RibbonContextPageGroupCollection CustomContextGroups { get; set; }
    }
}
