using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Helper
{
    public static class Utilities
    {
        public static string GetHint => LocalizedStrings.Hinweis;
    }
}
