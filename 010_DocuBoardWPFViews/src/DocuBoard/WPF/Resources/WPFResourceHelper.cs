namespace DocuBoard.WPF.Resources
{
    public static class WPFResourceHelper
    {
        public static string ProductName => "DocuBoard";
    }
}
