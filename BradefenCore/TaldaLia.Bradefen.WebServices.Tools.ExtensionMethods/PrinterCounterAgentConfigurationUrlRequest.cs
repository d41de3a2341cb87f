using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using Bradefen.Host.Messages;

namespace TaldaLia.Bradefen.WebServices.Tools.ExtensionMethods
{
    public class PrinterCounterAgentConfigurationUrlRequest
    {
        public Task<Response<int>> BuildDelete()
        {
            throw new System.NotImplementedException(); // TODO
        }

        public Task<Response<PrinterCounterAgentConfigurationDTO>> Request()
        {
            throw new System.NotImplementedException(); // TODO
        }
    }
}
