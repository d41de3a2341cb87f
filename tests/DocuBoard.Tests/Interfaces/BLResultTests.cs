using System.Collections.Generic;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.BL;
using DocuBoard.DAL.Common.Extensions;
using Xunit;

namespace DocuBoard.Tests.Interfaces {
	public class BLResultTests {
		[Fact]
		public void Web_service_responses_become_success_warning_or_error_results() {
			var ok = new Response<int> { Status = StatusCode.OK, Result = new List<int> { 3 } }.ToBradefenResult();
			Assert.True(ok.IsSuccess);
			Assert.False(ok.IsWarning);
			Assert.Equal(new List<int> { 3 }, ok.Data);

			var warning = new Response<int> { Status = StatusCode.OK, Message = "partly", MessageCode = DefaultMessageCodes.HasSpecialRole, Result = new List<int> { 4 } }.ToBradefenResult();
			Assert.True(warning.IsWarning);
			Assert.Equal("partly", warning.Message);
			Assert.Equal(new List<int> { 4 }, warning.Data);

			var ticket = new Response { Status = StatusCode.InvalidTicket }.ToBradefenResult();
			Assert.True(ticket.IsError);
			Assert.Equal("Invalid Ticket", ticket.Message);
		}
	}
}
