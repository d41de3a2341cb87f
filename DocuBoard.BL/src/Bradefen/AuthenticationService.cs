/*
 * Obtains a login ticket from the Bradefen web service and stores it in TicketManager, then makes
 * further web-service calls that each carry that stored ticket. GetAuthenticationTicket has to run
 * first. It puts the given settings on the shared connection singleton and fills in
 * TicketManager's Ticket and LoginKind, which the later calls read. Each response is wrapped into
 * a Result.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.Administration.Connections;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
	public class AuthenticationService : IAuthenticationService
	{
		public async Task<Result<(WebLoginType LoginType, string TcpConnectionWebTicket)>> GetAuthenticationTicket(ConnectionSettings connectionSettings)
		{
			// The settings go onto the process-wide singleton, so every later call made through
			// Instance uses them, not only this one.
			ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance = connectionSettings;

			Result<(WebLoginType LoginKind, string Ticket)> result = await ConnectionGenericRestfulService.Instance.CheckIsValidTicketAsync(string.Empty);
			// TicketManager is updated only when a ticket actually comes back. Otherwise the
			// previous ticket and login kind stay in place, but the result is still returned.
			if (!string.IsNullOrEmpty(result.Data.Ticket))
			{
				TicketManager.Ticket = result.Data.Ticket;
				TicketManager.LoginKind = result.Data.LoginKind;
			}

			return result;
		}

		public async Task<Result<string>> GetWebServiceVersion()
		{
			Response<string> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.GetWebserviceVersion(new Request { Ticket = TicketManager.Ticket }));
			return response.ToSingleResult();
		}

		public async Task<Result<(WebLoginType LoginType, string TcpConnectionWebTicket)>> CanConnectToWebServiceWithCredentialsAsync(ConnectionSettings connectionSettings)
		{
			try
			{
				// Any exception thrown by GetAuthenticationTicket is caught here and turned into
				// an error Result carrying only the exception's message.
				Result<(WebLoginType LoginKind, string Ticket)> tuples = await GetAuthenticationTicket(connectionSettings);
				return tuples;
			}
			catch (Exception e)
			{
				return Result<(WebLoginType LoginKind, string Ticket)>.AsError(e.Message);
			}
		}

		public async Task<Result> IsUserPasswordValid(string request)
		{
			// The password text goes in the request's Data field, next to the ticket that is
			// stored at the time of the call.
			Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.IsUserPasswordValid(new Request<string> { Ticket = TicketManager.Ticket, Data = request }));
			return response.ToResult();
		}

		public async Task<Result<bool>> IsUserUsingTwoFactorAuthentication(int employeeI3d)
		{
			Response<bool> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(c => c.IsUserUsingTwoFactorAuthentication(new Request<int>() { Ticket = TicketManager.Ticket, Data = employeeI3d }));
			return response.ToSingleResult();
		}
	}
}
