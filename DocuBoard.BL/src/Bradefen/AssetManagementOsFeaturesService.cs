/*
 * Relays queries, saves and deletes of operating-system feature records to the remote monitoring
 * web service and wraps each reply as a Result. Each method attaches the current
 * TicketManager.Ticket to a new Request, runs the call through the shared
 * BradefenWebServiceInstance via CallAsync and does not resume on the captured context. Filtering,
 * including deletion by filter, happens on the remote side, and this class passes its arguments
 * through unchanged and keeps no state.
 */
using TaldaLia.Bradefen.WebServices.Connections;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;



namespace DocuBoard.BL.Bradefen;

public class AssetManagementOsFeaturesService : IAssetManagementOsFeaturesService
{
    public async Task<Result<AssetManagementOSFeatureResponseDTO>>
        GetAssetManagementOsFeaturesByFilterAsync(AssetManagementOSFeatureFilter filter)
    {
        var response = await
            ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                service.GetAssetOsFeaturesWithFilter(new Request { Ticket = TicketManager.Ticket },
                    filter)).ConfigureAwait(false);
        // The filtered query comes back as one response object, so ToSingleResult is used rather
        // than a list conversion.
        return response.ToSingleResult();
    }

    public async Task<Result<int>> SaveAssetManagementOsFeatureAsync(
        AssetManagementOSFeatureDTO data)
    {
        Response<int> response = await
            ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                service.SaveAssetManagementOSFeature(new Request { Ticket = TicketManager.Ticket },
                    data)).ConfigureAwait(false);
        // Response<int> becomes Result<int>, and the int the service returns for the save is
        // passed on as is.
        return response.ToSingleResult();
    }

    public async Task<Result<AssetManagementOSFeatureDTO>>
        SaveAssetManagementOsFeatureListAsync(IList<AssetManagementOSFeatureDTO> data)
    {
        Response<AssetManagementOSFeatureDTO> response = await
            ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                service.SaveAssetManagementOsFeatureList(new Request { Ticket = TicketManager.Ticket },
                    data)).ConfigureAwait(false);
        // Although a whole list is sent, the reply is typed as a single
        // AssetManagementOSFeatureDTO and unwrapped with ToSingleResult, so callers receive one
        // DTO, not one per input item.
        return response.ToSingleResult();
    }

    public async Task<Result> DeleteAssetManagementOsFeatureAsync(
        AssetManagementOSFeatureDTO data)
    {
        Response response = await
            ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                service.DeleteAssetManagementOsFeature(new Request { Ticket = TicketManager.Ticket },
                    data)).ConfigureAwait(false);
        return response.ToResult();
    }

    /// <summary>
    /// Unlike DeleteAssetManagementOsFeatureAsync, which sends one record, this sends a filter, so
    /// which records are removed is decided by the service.
    /// </summary>
    public async Task<Result> DeleteAssetManagementOSFeatureByFilter(
        AssetManagementOSFeatureFilter data)
    {
        Response response = await
            ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                service.DeleteAssetManagementOSFeatureByFilter(new Request { Ticket = TicketManager.Ticket },
                    data)).ConfigureAwait(false);
        return response.ToResult();
    }

    public async Task<Result<List<string>>> GetAssetManagementOsFeatureListDistinct()
    {
        Response<string> response =
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                service.GetAssetManagementOsFeatureListDistinct(
                    new Request { Ticket = TicketManager.Ticket })).ConfigureAwait(false);
        // The types show the conversion: a Response<string> goes through ToResult and comes out as
        // Result<List<string>>, so the distinct names reach the caller as a list of strings.
        return response.ToResult();
    }
}
