using System.Linq;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DataObjects.Entities;
using Xunit;

namespace DocuBoard.Tests.Connection
{
    /// <summary>
    /// The login and the call path of every job, through DocuBoard.DAL against the web service stand-in.
    /// </summary>
    [Collection("The one web service session")]
    public class ConnectionGenericRestfulServiceTests : IClassFixture<BradefenServerFixture>
    {
        private readonly BradefenServerFixture _fixture;

        public ConnectionGenericRestfulServiceTests(BradefenServerFixture fixture)
        {
            _fixture = fixture;
        }

        private ConnectionSettings UseSettings(string password)
        {
            var settings = new ConnectionSettings
            {
                WebserviceUrl = _fixture.Url,
                Username = BradefenServerFixture.UserName,
                Password = password
            };
            ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance = settings;
            while (_fixture.Server.Calls.TryDequeue(out _))
            {
            }

            return settings;
        }

        [Fact]
        public async Task LoginWithGoodCredentialsYieldsATicketTheServiceAccepts()
        {
            UseSettings(BradefenServerFixture.Password);

            var login = await ConnectionGenericRestfulService.Instance.CheckIsValidTicketAsync(string.Empty);

            Assert.True(login.IsSuccess, login.Message);
            Assert.False(string.IsNullOrEmpty(login.Data.ticket));

            // A valid ticket is kept as it is, without a new login.
            var check = await ConnectionGenericRestfulService.Instance.CheckIsValidTicketAsync(login.Data.ticket);
            Assert.True(check.IsSuccess, check.Message);
            Assert.Equal(login.Data.ticket, check.Data.ticket);
            Assert.Equal(new[] { "Login", "GetWebserviceVersion", "IsValidTicket" }, _fixture.Server.Calls.ToArray());
        }

        [Fact]
        public async Task LoginWithWrongPasswordGivesAnErrorResultAndMarksTheUserInvalid()
        {
            var settings = UseSettings("wrong");

            var login = await ConnectionGenericRestfulService.Instance.CheckIsValidTicketAsync(string.Empty);

            Assert.True(login.IsError);
            Assert.Equal("Login failed", login.Message);
            Assert.True(settings.InvalidUser);
        }

        [Fact]
        public async Task InvalidTicketLogsInAgainOnceAndRepeatsTheCallOnce()
        {
            UseSettings(BradefenServerFixture.Password);
            TicketManager.Ticket = "expired";

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(f => f.GetWebserviceVersion(ConnectionGenericRestfulService.GetRequestBody()));

            Assert.Equal(StatusCode.OK, response.Status);
            Assert.Equal("11.0.2603", response.Result.Single());
            Assert.NotEqual("expired", TicketManager.Ticket);
            Assert.Equal(new[] { "GetWebserviceVersion", "Login", "GetWebserviceVersion" }, _fixture.Server.Calls.ToArray());
        }

        [Fact]
        public async Task InvalidTicketWithAFailingReloginReturnsTheInvalidTicketAnswerWithoutRepeating()
        {
            UseSettings("wrong");
            TicketManager.Ticket = "expired";

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(f => f.GetWebserviceVersion(ConnectionGenericRestfulService.GetRequestBody()));

            Assert.Equal(StatusCode.InvalidTicket, response.Status);
            Assert.Equal("expired", TicketManager.Ticket);
            Assert.Equal(new[] { "GetWebserviceVersion", "Login" }, _fixture.Server.Calls.ToArray());
        }
    }
}
