using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using Bradefen.Host.Messages;

namespace TaldaLia.Bradefen.WebServices.Tools.ExtensionMethods
{
    public class PrinterCounterAgentConfigurationUrlRequest
    {

    }
}
