/*
 * Enumerates the salutation choices, from None through Company, for the GData settings.
 */
namespace DocuBoard.WPF.Views.AntiVirManagment.GDataSettings
{
    public enum GDataTitle
    {
        None,
        Mrs,
        Mr,
        Company
    }
}
