/*
 * Sends a direct wakeup request for one device through a shared web service client, using the
 * current ticket, and turns the reply into a Result carrying the data, a null marker or the fault
 * text.
 */
using Bradefen.Host.Messages;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.PhyNet;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using System.Threading.Tasks;
namespace DocuBoard.BL.PhyNet;

public class PhyNetService : IPhyNetService
{
    public async Task<Result<string>> DirectNowPlusConnectionRequest(int deviceI3D)
    {
        Response<string> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DirectWakeup(new Request { Ticket = TicketManager.Ticket }, deviceI3D));
        if (result == null) return Result<string>.FromNull("NULL");
        else if (!result.Success)
        {
            // A missing fault message becomes the literal "<>", so the failure result always
            // carries some text.
            string faultMessage = result.FaultMessage?.ToString() ?? "<>";

            return Result<string>.FromException(faultMessage);
        }
        else
        {
            return Result<string>.FromDataset(result.Data);
        }
    }
}
