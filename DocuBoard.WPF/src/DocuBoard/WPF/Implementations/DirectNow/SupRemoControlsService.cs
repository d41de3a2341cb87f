/*
 * Gives the remote-support controls their information lists and settings. Each method forwards its
 * filter to the shared web-service client and converts the reply into a Result.
 */
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.SupRemo;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Zenvirix.DevExpressControls.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;
using DocuBoard.BL.Bradefen;

namespace DocuBoard.WPF.Implementations.DirectNow
{
    public class SupRemoControlsService : ISupRemoService
    {
        public async Task<Result<List<SupRemoInformationDTO>>> GetSupRemoInformation(SupRemoInformationFilter filter)
        {
            var result = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
            .CallAsync(x => x.GetSupRemoInformation(filter));

            // Failures are reported in the Result returned by ToBradefenResult, not thrown to the
            // caller.
            return result.ToBradefenResult();
        }

        /// <summary>
        /// Settings arrive as one DTO, so ToSingleBradefenResult is used instead of the list
        /// converter used in GetSupRemoInformation.
        /// </summary>
        public async Task<Result<SupRemoSettingsDTO>> GetSupRemoSettings(SupRemoSettingsFilter filter)
        {
            var result = await DocuBoard.DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
             .CallAsync(x => x.GetSupRemoSettings(filter));

            return result.ToSingleBradefenResult();
        }
    }
}
