using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement
{
    /// <summary>Texts of the IP list for values a device does not report.</summary>
    public static class Util
    {
        public static string Unknown => LocalizedStrings.Unbekannt;
        public static string NoClientIdentification => "Keine Client-Identifikation";
        public static string NetworkSwitch => "Switch";
    }
}
