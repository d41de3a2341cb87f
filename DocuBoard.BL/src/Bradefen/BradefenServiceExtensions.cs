/*
 * Helpers for building web-service requests; ToRequest attaches TicketManager's current ticket,
 * NewRequest leaves it unset.
 */
using Bradefen.Host.Messages;

using DocuBoard.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
	public static class BradefenServiceExtensions
	{
		public static Request<T> ToRequest<T>(this T data)
		{
			return new Request<T>
			{
				Data = data,
				Ticket = TicketManager.Ticket
			};
		}

		public static Request<T> NewRequest<T>()
		{
			return new Request<T>();
		}
	}
}
