/*
 * Forwards SupRemo requests for device information, settings, connection tokens, personal data and
 * timeline entries to a remote web service, and turns each response into a Result. Every method
 * makes one awaited call through the shared ConnectionGenericRestfulService.Instance connection.
 * Most requests wrap their payload in a Request that carries the current TicketManager.Ticket.
 * Where the service returns a single entity but the method promises a list, that entity is wrapped
 * in a one-element list. The class keeps no state of its own, so its methods can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.SupRemo;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;

namespace DocuBoard.BL.SupRemo
{
	/// <summary>
	/// Has no fields, so each call depends only on the shared connection singleton and the ticket
	/// held by TicketManager.
	/// </summary>
	public class SupRemoService : ISupRemoService
	{
		public async Task<Result<List<SupRemoInformationDTO>>> GetSupRemoInformation(global::Bradefen.Interfaces.SupRemo.SupRemoInformationFilter filter)
		{
			// The ticket is read when the request is built, so a ticket changed between calls is
			// picked up by the next request.
			global::Bradefen.Host.Messages.Response<SupRemoInformationDTO> updateResult = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetSupRemoInformation(new Request<global::Bradefen.Interfaces.SupRemo.SupRemoInformationFilter>(filter) { Ticket = TicketManager.Ticket }));
			if (updateResult.Success == false)
				return Result.Create<List<SupRemoInformationDTO>>().Fail(updateResult.Message);

			// A successful response with no entity yields a successful Result without building a
			// list here, rather than an empty list.
			if (updateResult.Entity == null)
				return Result.Create<List<SupRemoInformationDTO>>().Succeed();

			// A single returned DTO becomes a list of count 1; the service never returns more than
			// one entity per response.
			return Result.Create(new List<SupRemoInformationDTO>() { updateResult.Entity });
		}

		public async Task<Result<List<SupRemoInformationDTO>>> SaveOrUpdateSupRemoInformation(List<SupRemoInformationDTO> information)
		{
			// The whole input list goes out in one request, but the response type holds at most
			// one entity, so the result list never exceeds one element.
			global::Bradefen.Host.Messages.Response<SupRemoInformationDTO> updateResult = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateSupRemoInformation(new Request<List<SupRemoInformationDTO>>(information) { Ticket = TicketManager.Ticket }));
			if (updateResult.Success == false)
				return Result.Create<List<SupRemoInformationDTO>>().Fail(updateResult.Message);

			if (updateResult.Entity == null)
				return Result.Create<List<SupRemoInformationDTO>>().Succeed();

			return Result.Create(new List<SupRemoInformationDTO>() { updateResult.Entity }).Succeed();
		}

		public async Task<Result> DeleteSupRemoInformation(global::Bradefen.Interfaces.SupRemo.SupRemoInformationFilter filter)
		{
			global::Bradefen.Host.Messages.Response updateResult = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteSupRemoInformation(new Request<global::Bradefen.Interfaces.SupRemo.SupRemoInformationFilter>(filter) { Ticket = TicketManager.Ticket }));
			// A null response falls into the failure branch, where the null-conditional passes a
			// null message to Fail.
			return updateResult != null && updateResult.Success ? Result.Create().Succeed() : Result.Create().Fail(updateResult?.Message);
		}

		public async Task<Result<SupRemoTokenAuthResponse>> GetSupRemoConnectionToken(int deviceI3D)
		{
			global::Bradefen.Host.Messages.Response<SupRemoTokenAuthResponse> updateResult = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetSupRemoConnectionToken(new Request<int>(deviceI3D) { Ticket = TicketManager.Ticket }));
			// On success the entity is handed to the Result as returned, even if it is null.
			return updateResult != null && updateResult.Success ? Result.Create(updateResult.Entity).Succeed() : Result.Create<SupRemoTokenAuthResponse>().Fail(updateResult?.Message);
		}

		public async Task<Result<SupRemoSettingsDTO>> GetSupRemoSettings(global::Bradefen.Interfaces.SupRemo.SupRemoSettingsFilter filter)
		{
			// The filter is passed directly, without a Request wrapper, so no ticket is attached
			// by this method.
			global::Bradefen.Host.Messages.Response<SupRemoSettingsDTO> updateResult = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetSupRemoSettings(filter));
			// The failed Result is built from the response entity, so whatever the service
			// returned travels with the failure message.
			if (updateResult.Success == false)
				return Result.Create(updateResult.Entity).Fail(updateResult.Message);

			if (updateResult.Entity == null)
				return Result.Create<SupRemoSettingsDTO>().Succeed();

			return Result.Create(updateResult.Entity);
		}

		public async Task<Result<SupRemoSettingsDTO>> SaveOrUpdateSupRemoSettings(SupRemoSettingsDTO settings)
		{
			global::Bradefen.Host.Messages.Response<SupRemoSettingsDTO> updateResult = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateSupRemoSettings(new Request<SupRemoSettingsDTO>(settings) { Ticket = TicketManager.Ticket }));
			if (updateResult.Success == false)
				return Result.Create(updateResult.Entity).Fail(updateResult.Message);

			if (updateResult.Entity == null)
				return Result.Create<SupRemoSettingsDTO>().Succeed();

			return Result.Create(updateResult.Entity).Succeed();
		}

		public async Task<Result> DeleteSupRemoSettings(global::Bradefen.Interfaces.SupRemo.SupRemoSettingsFilter filter)
		{
			global::Bradefen.Host.Messages.Response delResult = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteSupRemoSettings(new Request<global::Bradefen.Interfaces.SupRemo.SupRemoSettingsFilter>(filter) { Ticket = TicketManager.Ticket }));
			return delResult != null && delResult.Success ? Result.Create().Succeed() : Result.Create().Fail(delResult?.Message);
		}

		public async Task<Result> SaveOrUpdateSupremoPersonalData(SupremoPersonalDataDTO settings)
		{
			global::Bradefen.Host.Messages.Response updateResult = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateSupremoPersonalData(new Request<SupremoPersonalDataDTO>(settings) { Ticket = TicketManager.Ticket }));
			// The response has no entity, so only Success and Message decide the outcome.
			if (updateResult.Success == false)
				return Result.Create().Fail(updateResult.Message);

			return Result.Create().Succeed();
		}

		public async Task<Result<List<SupremoPersonalDataDTO>>> GetSupremoPersonalData()
		{
			// The request is built from the ticket alone, with no filter or payload.
			global::Bradefen.Host.Messages.Response<SupremoPersonalDataDTO> updateResult = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetSupremoPersonalData(new Request(TicketManager.Ticket)));
			if (updateResult.Success == false)
				return Result.Create<List<SupremoPersonalDataDTO>>().Fail(updateResult.Message);
			if (updateResult.Entity == null)
				return Result.Create<List<SupremoPersonalDataDTO>>().Succeed();

			return Result.Create(new List<SupremoPersonalDataDTO>() { updateResult.Entity }).Succeed();
		}

		public async Task<Result<List<SupremoTimeLineDTO>>> GetSupRemoInformationTimeLine(global::Bradefen.Interfaces.SupRemo.TimeLine.SupremoTimelineExternFilter filter)
		{
			// The timeline filter is wrapped with the ticket, and a single returned timeline
			// entity is wrapped into a one-element list, as in GetSupRemoInformation.
			global::Bradefen.Host.Messages.Response<SupremoTimeLineDTO> updateResult = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetSupRemoInformationTimeLine(new Request<global::Bradefen.Interfaces.SupRemo.TimeLine.SupremoTimelineExternFilter>(filter) { Ticket = TicketManager.Ticket }));
			if (updateResult.Success == false)
				return Result.Create<List<SupremoTimeLineDTO>>().Fail(updateResult.Message);

			if (updateResult.Entity == null)
				return Result.Create<List<SupremoTimeLineDTO>>().Succeed();

			return Result.Create(new List<SupremoTimeLineDTO>() { updateResult.Entity });
		}
	}
}
