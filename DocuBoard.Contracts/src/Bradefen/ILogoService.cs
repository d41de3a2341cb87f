/*
 * Declares one asynchronous call that returns a single logo matching a GetLogosFilter.
 */
using TaldaLia.Bradefen.WebServices.Entities.Logos;
using DocuBoard.Common.Helper;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface ILogoService
    {
        Task<Result<LogoDTO>> GetLogo(GetLogosFilter data);
    }
}
