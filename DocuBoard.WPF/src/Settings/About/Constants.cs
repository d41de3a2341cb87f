namespace DocuBoard.WPF.Views.Settings.About
{
    public static class Constants
    {
        public const string MailTo = "mailto:";
    }
}
