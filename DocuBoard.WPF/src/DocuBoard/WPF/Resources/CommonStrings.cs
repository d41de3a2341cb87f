namespace DocuBoard.WPF.Resources
{
    /// <summary>Captions that many dialogs share, and the name of the built-in user group.</summary>
    public static partial class CommonStrings
    {
        public static string Message => LocalizedStrings.Information;
        public static string EcoCockpitBenutzer => "EcoCockpit Benutzer";
        public static string General_LabelError => "Fehler";
    }
}
