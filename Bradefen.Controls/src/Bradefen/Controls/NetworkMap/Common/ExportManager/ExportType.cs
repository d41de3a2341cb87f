namespace Bradefen.Controls.NetworkMap.Common.ExportManager
{
    /// <summary>
    /// The file format a network map is exported to.
    /// </summary>
    public enum ExportType
    {
        Pdf,
        Png
    }
}
