/*
 * One synchronous call that scans the Exchange server described by the request and returns
 * per-user service details.
 */
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.Contracts.ExchangeServer.RequestObjects;

namespace DocuBoard.Contracts.ExchangeServer.Contracts
{
    public interface IExchangeServerService
    {
        System.Collections.Generic.IList<UserExchangeServiceDetails> ScanExchangeServerServiceDetail(ExchangeServerRequest exchangeServerRequest);
    }
}
