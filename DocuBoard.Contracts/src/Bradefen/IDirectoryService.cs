/*
 * Attaches raw report bytes to an order, returning only success or failure.
 */
using DocuBoard.Common.Helper;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IDirectoryService
    {
        Task<Result> AddReportToOrder(byte[] reportData, int orderI3D);
    }
}
