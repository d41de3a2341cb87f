using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Tests.Connection;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Monitoring.MonitoringShell;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// Start, sign-in and session.
    /// </summary>
    public class SessionJobTests : BlTestBase
    {
        public SessionJobTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        /// <summary>Signing in at start and unlocking the client get a ticket for the stored credentials.</summary>
        [Fact]
        public async Task SigningInGetsATicket()
        {
            var signIn = await Get<IAuthenticationService>().GetAuthenticationTicket(Settings(BradefenServerFixture.Password));

            Assert.False(string.IsNullOrEmpty(signIn.Data.TcpConnectionWebTicket));
            Assert.Equal(new[] { "Login", "GetWebserviceVersion" }, Calls);
        }

        /// <summary>
        /// The dashboard offers the modules whose rights the rights administration granted to a group of the user's
        /// (monitoring), and no other; the page offers the administrator settings as the group was granted right 10500.
        /// </summary>
        [Fact]
        public async Task TheDashboardOffersTheModulesGrantedToTheUsersGroups()
        {
            var users = Get<IAppUserService>();
            var group = (await Get<IUserRightsService>().SaveOrUpdateGroups(new List<AppGroupDTO> { new AppGroupDTO { Name = "Monitoring" } })).Data.Single();
            var user = (await users.GetAllAppUsers()).Data.Single(x => x.Name == BradefenServerFixture.UserName);
            await users.AssignGroupToRight(new AssignGroupToRightRequest { AppGroupI3D = group.I3D, AppRightI3D = (int)SecurityRight.MonitoringModuleAccess });
            await users.AssignGroupToRight(new AssignGroupToRightRequest { AppGroupI3D = group.I3D, AppRightI3D = 10500 });
            await users.AssignAppUserToGroup(new AssignAppUserToGroupRequest { AppUserI3D = user.I3D, GroupI3D = group.I3D });
            var handler = new AuthenticationHandler(Get<IUserRightsService>(), Get<IWebAccountService>(), Get<ILicenceService>());
            // The read of WebserviceSettingsViewModel.LoadWebserviceGlobalSettings (the page's WPF types cannot be loaded here).
            var rights = await Get<IUserRightsService>().GetRightsFromCurrentUser();

            Assert.True((await handler.HasRight((int)SecurityRight.MonitoringModuleAccess, forceReload: true)).IsSuccess);
            Assert.False((await handler.HasRight((int)SecurityRight.ManageWindowsUpdateModuleAccess)).IsSuccess);
            Assert.Contains(rights.Data, right => right.I3D == 10500);
        }

        /// <summary>Other credentials, set up or taken with another web service instance, are tried before they are kept.</summary>
        [Fact]
        public async Task TryingWrongCredentialsCannotConnect()
        {
            var tried = await Get<IAuthenticationService>().CanConnectToWebServiceWithCredentialsAsync(Settings("wrong"));

            Assert.True(tried.IsError);
        }

        /// <summary>After changing the own password, the session's connection signs in again with the new one, as does signing in.</summary>
        [Fact]
        public async Task AfterChangingTheOwnPasswordSigningInTakesTheNewOne()
        {
            var changed = await Get<IUserLoginInformationService>().UpdatePassword("new");
            DocuBoard.Common.Extensions.TicketManager.Ticket = "expired";
            var nextCall = await Get<IAppUserService>().GetAllAppUsers();
            var signIn = await Get<IAuthenticationService>().GetAuthenticationTicket(Settings("new"));
            await Get<IUserLoginInformationService>().UpdatePassword(BradefenServerFixture.Password);

            Assert.True(changed.IsSuccess, changed.Message);
            Assert.True(nextCall.IsSuccess, nextCall.Message);
            Assert.True(signIn.IsSuccess, signIn.Message);
        }

        /// <summary>The wall display reads the customers' check overviews (which the server works out; none is kept here).</summary>
        [Fact]
        public async Task TheWallDisplayReadsTheCustomersCheckOverviews()
        {
            var overviews = await Get<IMonitoringCheckService>().GetMonitoringCustomerDashboardOverviews(new MonitoringDashboardFilter());

            Assert.True(overviews.IsSuccess, overviews.Message);
            Assert.Equal(new[] { "GetMonitoringCustomerDashboardOverviews" }, Calls);
        }
    }
}
