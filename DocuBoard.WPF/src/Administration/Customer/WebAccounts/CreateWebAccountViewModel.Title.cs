namespace DocuBoard.WPF.Views.Administration.Customer.WebAccounts
{
    public sealed partial class CreateWebAccountViewModel
    {
        /// <summary>
        /// Caption of the error messages of the web-account dialog.
        /// </summary>
        private string Title => DocuBoard.WPF.Resources.LocalizedStrings.WebAccount_Verwaltung;
    }
}
