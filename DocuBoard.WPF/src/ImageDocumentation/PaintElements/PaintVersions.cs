namespace DocuBoard.WPF.Views.ImageDocumentation.PaintElements
{
    /// <summary>
    /// The kinds of line the image editor draws; the converters compare them by name.
    /// </summary>
    public enum LineVersions
    {
    }

    /// <summary>
    /// The kinds of triangle the image editor draws; the converters compare them by name.
    /// </summary>
    public enum TriangleVersions
    {
    }
}
