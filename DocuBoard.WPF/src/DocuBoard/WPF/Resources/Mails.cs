namespace DocuBoard.WPF.Resources
{
    /// <summary>Captions of address book messages.</summary>
    public static partial class Mails
    {
        public const string LoeschenDesAdressbuchs = "Löschen des Adressbuchs";
    }
}
