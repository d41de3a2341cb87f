/*
 * Lists Exchange Server releases; the implicit values run from Exchange2007_SP1 = 0 to
 * Exchange2013 = 4.
 */
namespace DocuBoard.Contracts.ExchangeServer.Enums
{
    public enum ExchangeServerVersion
    {
        Exchange2007_SP1,
        Exchange2010,
        Exchange2010_SP1,
        Exchange2010_SP2,
        Exchange2013
    }
}
