using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.LostAndFound;

public static class MessageBoxMessage
{
    public static string ERROR => LocalizedStrings.Fehler;
}
