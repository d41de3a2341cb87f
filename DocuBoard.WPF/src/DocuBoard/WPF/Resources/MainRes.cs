namespace DocuBoard.WPF.Resources
{
    /// <summary>The product name, as message captions show it.</summary>
    public static partial class MainRes
    {
        public static string DocuBoard => WPFResourceHelper.ProductName;
    }
}
