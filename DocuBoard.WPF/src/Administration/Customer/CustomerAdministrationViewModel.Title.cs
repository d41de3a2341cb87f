namespace DocuBoard.WPF.Views.Administration.Customer
{
    public sealed partial class CustomerAdministrationViewModel
    {
        /// <summary>
        /// Caption of the error messages of the customer administration.
        /// </summary>
        private string Title => Resources.LocalizedStrings.Kundenverwaltung;
    }
}
