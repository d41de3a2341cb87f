/*
 * Requests a connection for a device by its integer I3D, returning a string.
 */
using DocuBoard.Common.Helper;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.PhyNet
{
    public interface IPhyNetService
    {
        Task<Result<string>> DirectNowPlusConnectionRequest(int deviceI3D);
    }
}
