namespace DocuBoard.WPF.Resources
{
    public static partial class WPFResourceHelper
    {
        public static string ProductName => "DocuBoard";
    }
}
