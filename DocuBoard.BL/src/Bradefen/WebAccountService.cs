/*
 * Wraps the Bradefen web service for web accounts and web rights, turning each service Response
 * into a DocuBoard Result. Every method awaits one call on the shared
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance. The read calls put
 * TicketManager.Ticket into their request. Results are converted with ToResult or ToSingleResult,
 * or checked by hand for failure. No method relies on another having been called first, and none
 * reads the static WebRights property.
 */
using TaldaLia.Bradefen.WebServices.RestRequests;
using RMM.Agent.Shared.Entities;
using Bradefen.Data.WebServices.Administration.Login;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen
{
	public class WebAccountService : IWebAccountService
	{
		private static log4net.ILog Log => DocuBoardLogging.DocuBoardBllLogger;

		public async Task<Result<int?>> SaveWebAccount(WebAccountDTO webAccount)
		{
			// Maps the DTO onto the request field by field, with renames such as Status to Active
			// and Username to LoginName, so a new DTO field reaches the service only if it is
			// added here.
			Response<int?> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
				.CallAsync(service => service.SaveWebAccount(new Request<TaldaLia.Bradefen.WebServices.RestRequests.WebAccountRequest>(
					new TaldaLia.Bradefen.WebServices.RestRequests.WebAccountRequest
					{
						I3D = webAccount.I3D,
						Active = webAccount.Status,
						AllowAPILogon = webAccount.AllowAPILogon,
						Description = webAccount.Description,
						Email = webAccount.Email,
						ForcePWChange = webAccount.ForcePWChange,
						FullName = webAccount.FullName,
						IsDSGVODoc = webAccount.IsDSGVODoc,
						LoginName = webAccount.Username,
						Title = webAccount.Title,
						WebGrpI3D = webAccount.WebGrpI3D,
						Password = webAccount.Password,
						AddressI3D = webAccount.AddressI3D,
						AddressContactI3D = webAccount.AddressContactI3D,
						AccountAddressContactI3D = webAccount.AccountAddressContactI3D,
						TypeI3D = webAccount.TypeI3D,
						WebRights = webAccount.WebRights
					})));
			// A service failure is logged and returned as a failed Result whose exception carries
			// the service message.
			if (response.ResultType == global::Bradefen.Host.Enums.ResultType.Failure)
			{
				var ex = new Exception(response.ResultMessage);
				Log.Error($"{this}: {response.ResultMessage}");
				return Result<int?>.CreateFailResult(ex);
			}

			// The entity is read through its string form, so an entity of 42 gives "42" and then
			// 42. A non-numeric value yields a failed "Invalid result." Result that, unlike the
			// failure above, is not logged.
			if (!int.TryParse(response.Entity.ToString(), out int result))
			{
				var failResult = Result<int?>.CreateFailResult(new Exception("Invalid result."));
				return failResult;
			}

			return Result<int?>.CreateSuccessResult(result);
		}

		public async Task<Result<WebRightsDTO>> GetCustomerAdministrationWebRight()
		{
			var responseAdmin = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
				.CallAsync(service => service.GetCustomerAdministrationWebRight(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }));
			// ToSingleResult turns the response into a Result holding one WebRightsDTO rather than
			// a list.
			return responseAdmin.ToSingleResult();
		}

		public async Task<Result<List<WebRightsDTO>>> GetAllWebRights()
		{
			var responseWebRights = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
				.CallAsync(service => service.GetAllWebRights(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }));
			return responseWebRights.ToResult();
		}

		public async Task<Result<List<WebRightsCategoriesDTO>>> GetAllWebRightCategoriesAsync()
		{
			var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
				.CallAsync(service => service.GetAllWebRightCategories(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }));
			return response.ToResult();
		}

		/// <summary>
		/// Evaluate whether the current webaccount has the requested right.
		/// </summary>
		/// <remarks>Can use constants from <see cref="WebPermissions"/> or <see cref="WebPermissionsV2"/>.</remarks>
		public async Task<Result<bool>> WebAccountHasRequestedRight(int rightI3D)
		{
			// Loads every web right and filters locally, because the request only identifies the
			// right by I3D.
			var responseWebRights = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
				.CallAsync(service => service.GetAllWebRights(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }));
			// A failed load is passed on as a failed Result<bool> rather than as false.
			if (responseWebRights.HasFailed() == true)
			{
				return Result<bool>.ConvertFailResult(responseWebRights.ToResult());
			}

			var rights = responseWebRights.ResultObject;
			var webRight = rights.FirstOrDefault(x => x.I3D == rightI3D);
			if (webRight is null)
			{
				// An unknown right I3D gives an empty result, which callers must tell apart from
				// false.
				return Result<bool>.CreateNoResult();
			}

			// True only if one of the right's account links matches the current web account. For
			// example, with rightI3D 5 linked to accounts 10 and 12 and a current WebAccountI3D of
			// 12, the result is true; with 11 it is false.
			return Result<bool>.CreateSuccessResult(webRight.WebRightsWebAccs.Any(x => x.WebAccountsI3D == TicketManager.WebAccountI3D));
		}

		/// <summary>
		/// Static, so one cached value is shared by every instance of the service.
		/// </summary>
		public static CachedObject<Result<IList<WebRightsDTO>>> WebRights
		{
			get;
			set;
		}

		public async Task<Result<List<WebAccountDTO>>> GetAllWebAccounts()
		{
			var responseWebAccounts = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
				.CallAsync(service => service.GetAllWebAccounts(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket })
				);
			return responseWebAccounts.ToResult();
		}

		/// <summary>
		/// Returns the web accounts according to the given I3Ds.
		/// </summary>
		/// <param name="i3Ds">The I3Ds to get the web accounts of.</param>
		/// <returns>A result holding a list of web accounts.</returns>
		public async Task<Result<List<WebAccountDTO>>> GetWebAccountsByI3Ds(List<int> i3Ds)
		{
			// Copies the given I3Ds into a new list, which is the list sent in the filter request.
			var worker = (from p in i3Ds
						  select p).ToList<int>();
			Response<WebAccountDTO> taskResult = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
				.CallAsync(service => service.GetWebAccounts(new TaldaLia.Bradefen.WebServices.RestRequests.WebAccountFilterRequest
				{
					Ticket = TicketManager.Ticket,
					I3Ds = worker
				}));
			// Unlike SaveWebAccount, the whole exception object is logged here, not just its
			// message.
			if (taskResult.ResultType == global::Bradefen.Host.Enums.ResultType.Failure)
			{
				Exception ex = new Exception(taskResult.ResultMessage);
				Log.Error(this, ex);
				return Result<List<WebAccountDTO>>.CreateFailResult(ex);
			}
			// The result is built from taskResult.ResultObject, not from the entity.
			return Result<List<WebAccountDTO>>.CreateSuccessResult(taskResult.ResultObject);
		}

		public async Task<Result> UpdateWebAccountPassword(WebAccountPasswordRequest passwordRequest)
		{
			// The caller's password request is wrapped unchanged, and only success or failure
			// comes back.
			Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service => service.UpdateWebAccountPassword(new Request<WebAccountPasswordRequest>(passwordRequest)));
			return response.ToResult();
		}

		public async Task<Result> DeleteWebAccount(int webAccI3D)
		{
			// The account is identified by its I3D alone, and only success or failure comes back.
			Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service => service.DeleteWebAccount(new Request<int>(webAccI3D)));
			return response.ToResult();
		}
	}
}
