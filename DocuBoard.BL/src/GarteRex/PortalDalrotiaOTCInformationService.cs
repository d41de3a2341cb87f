/*
 * Passes Dalrotia OTC data to the Bradefen web service through the shared
 * ConnectionGenericRestfulService instance, with each request carrying TicketManager.Ticket, and
 * turns responses or thrown exceptions into Result values. The save and refresh calls keep no
 * state. The revoked-license check keeps its last successful result and any pending request in
 * instance fields. A caller that arrives while a request is pending awaits it and then reads the
 * cache that request may have filled. ClearCache resets both fields.
 */
using System;
using RMM.Agent.Shared.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Connections.Serializer;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.GarteRex;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.DataObjects.Entities;
using GarteRex.WebServices.Core.Entities.Dalrotia;

namespace DocuBoard.BL.GarteRex
{
	/// <summary>
	/// Service for managing Dalrotia OTC information
	/// </summary>
	public class PortalDalrotiaOTCInformationService : IPortalDalrotiaOTCInformationService
	{
		/// <summary>
		/// Holds only successful revoked-license results. It is null until the first success and
		/// again after ClearCache.
		/// </summary>
		private CachedObject<Result<bool>> _hasAnyRevokedDalrotiaLicenseCache;
		/// <summary>
		/// Non-null only while a revoked-license request is in flight, so other callers can await
		/// that request instead of starting their own.
		/// </summary>
		private Task<Response<bool>> _hasAnyRevokedDalrotiaLicenseTask;
		public PortalDalrotiaOTCInformationService()
		{
		}

		/// <summary>
		/// Saves Dalrotia OTC license information
		/// </summary>
		/// <param name="otcInformation">The OTC information to save</param>
		/// <returns>Response containing the result of the operation</returns>
		public async Task<Result> SaveDalrotiaOTCInformation(DalrotiaOTCInformationDTO otcInformation)
		{
			// Any exception from the call, such as a transport failure, is returned as an error
			// Result instead of being thrown to the caller.
			try
			{
				Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveDalrotiaOTCInformation(new Request<TaldaLia.Bradefen.WebServices.Entities.Dalrotia.SaveDalrotiaOTCInformationRequestDTO>
				{
					Data = new TaldaLia.Bradefen.WebServices.Entities.Dalrotia.SaveDalrotiaOTCInformationRequestDTO
					{
						DalrotiaProductID = otcInformation.DalrotiaProductID,
						DalrotiaProductName = otcInformation.DalrotiaProductName,
						DalrotiaRuntime = otcInformation.DalrotiaRuntime,
						DalrotiaUsers = otcInformation.DalrotiaUsers,
						EMail = otcInformation.EMail,
						OTC = otcInformation.OTC,
					},
					Ticket = TicketManager.Ticket,
				}));

				return response.ToResult();
			}
			catch (Exception ex)
			{
				return Result.FromException(ex);
			}
		}

		/// <summary>
		/// Refreshes the last activation date
		/// </summary>
		/// <param name="otcList">The otc list for which to refresh activation</param>
		/// <returns>Response containing the result of the operation</returns>
		public async Task<Result> RefreshLastActivationDate(List<String> otcList)
		{
			// Only a null list is rejected, and no request is made. An empty list is still sent to
			// the service.
			if (otcList == null)
			{
				return Result.AsError("OTC List is invalid");
			}

			try
			{
				Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.RefreshOTCActivationDate(new Request<TaldaLia.Bradefen.WebServices.Entities.Dalrotia.RefreshOTCActivationDateRequestDTO>
				{
					Data = new TaldaLia.Bradefen.WebServices.Entities.Dalrotia.RefreshOTCActivationDateRequestDTO
					{
						OTCs = otcList
					},
					Ticket = TicketManager.Ticket,
				}));

				return response.ToResult();
			}
			catch (Exception ex)
			{
				return Result.FromException(ex);
			}
		}

		public void ClearCache()
		{
			// The next HasAnyRevokedDalrotiaLicense call always queries the service.
			this._hasAnyRevokedDalrotiaLicenseCache = null;
			this._hasAnyRevokedDalrotiaLicenseTask = null;
		}

		public async Task<Result<bool>> HasAnyRevokedDalrotiaLicense()
		{
			if (this._hasAnyRevokedDalrotiaLicenseTask != null)
			{
				await this._hasAnyRevokedDalrotiaLicenseTask;
				// Waits briefly after the pending request finishes, before the cache check below
				// reads what it stored.
				await Task.Delay(100);
			}
			// Queries again when nothing is cached or when IsOlderThan(240) reports the entry as
			// stale. Because only successes are stored, a fresh cached entry is always a success.
			if (this._hasAnyRevokedDalrotiaLicenseCache?.Data == null || this._hasAnyRevokedDalrotiaLicenseCache.IsOlderThan(240))
			{
				this._hasAnyRevokedDalrotiaLicenseTask = ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetHasRevokedDalrotiaLicense(new Request
				{
					Ticket = TicketManager.Ticket,
				}), cancellationToken: default);
				var result = await this._hasAnyRevokedDalrotiaLicenseTask;
				// Cleared right after the await so that later callers don't wait on a request that
				// has already finished.
				this._hasAnyRevokedDalrotiaLicenseTask = null;

				var apiResult = result.ToSingleResult();
				// Failed results are returned but not cached, so the next call asks the service
				// again.
				if (apiResult.IsSuccess)
				{
					this._hasAnyRevokedDalrotiaLicenseCache = new CachedObject<Result<bool>>(result.ToSingleResult());
				}
				return apiResult;
			}
			// Reached only when a cached successful result exists and is still fresh.
			return this._hasAnyRevokedDalrotiaLicenseCache?.Data;
		}
	}
}
