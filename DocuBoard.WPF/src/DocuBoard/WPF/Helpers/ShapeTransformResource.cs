namespace DocuBoard.WPF.Helpers
{
    /// <summary>
    /// The colour codes in the stored SVG forms that the diagram replaces with a shape's background
    /// (Blur) and stroke (Rotate) colour.
    /// </summary>
    public static class ShapeTransformResource
    {
        public const string Blur = "Blur";

        public const string Rotate = "Rotate";
    }
}
