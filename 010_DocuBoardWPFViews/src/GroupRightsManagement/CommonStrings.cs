namespace DocuBoard.WPF.Resources
{
    /// <summary>
    /// Texts shared by several views: message captions and the name of the built-in user group.
    /// </summary>
    public static partial class CommonStrings
    {
        public static string EcoCockpitBenutzer => "EcoCockpit Benutzer";
        public static string General_LabelError => "Fehler";
    }
}
