using System.Threading.Tasks;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Tests.Connection;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// Jobs 1-7: start, sign-in and session.
    /// </summary>
    public class SessionJobTests : BlTestBase
    {
        public SessionJobTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        /// <summary>Jobs 1 and 5: sign-in at start and unlock get a ticket for the stored credentials.</summary>
        [Fact]
        public async Task Job01_SignInGetsATicket()
        {
            var signIn = await Get<IAuthenticationService>().GetAuthenticationTicket(Settings(BradefenServerFixture.Password));

            Assert.False(string.IsNullOrEmpty(signIn.Data.TcpConnectionWebTicket));
            Assert.Equal(new[] { "Login", "GetWebserviceVersion" }, Calls);
        }

        /// <summary>Job 2: the dashboard asks the server for the user's rights.</summary>
        [Fact]
        public async Task Job02_RightsOfTheUserComeFromTheServer()
        {
            var rights = await Get<IUserRightsService>().GetRightsFromCurrentUser(true);

            Assert.True(rights.IsSuccess, rights.Message);
            Assert.Contains("GetBrimevanRelevantRights", Calls);
        }

        /// <summary>Jobs 3 and 4: other credentials are tried before they are kept.</summary>
        [Fact]
        public async Task Job03_WrongCredentialsCannotConnect()
        {
            var tried = await Get<IAuthenticationService>().CanConnectToWebServiceWithCredentialsAsync(Settings("wrong"));

            Assert.True(tried.IsError);
        }

        /// <summary>Job 6: the new password goes to the server for the signed-in user.</summary>
        [Fact]
        public async Task Job06_ChangedPasswordReachesTheServer()
        {
            var changed = await Get<IUserLoginInformationService>().UpdatePassword("new");
            var signIn = await Get<IAuthenticationService>().GetAuthenticationTicket(Settings("new"));
            await Get<IUserLoginInformationService>().UpdatePassword(BradefenServerFixture.Password);

            Assert.True(changed.IsSuccess, changed.Message);
            Assert.True(signIn.IsSuccess, signIn.Message);
        }

        /// <summary>Job 7: the wall display reads the customers' check overviews.</summary>
        [Fact]
        public async Task Job07_WallDisplayReadsCustomerOverviews()
        {
            var overviews = await Get<IMonitoringCheckService>().GetMonitoringCustomerDashboardOverviews(new MonitoringDashboardFilter());

            Assert.True(overviews.IsSuccess, overviews.Message);
            Assert.Equal(new[] { "GetMonitoringCustomerDashboardOverviews" }, Calls);
        }
    }
}
