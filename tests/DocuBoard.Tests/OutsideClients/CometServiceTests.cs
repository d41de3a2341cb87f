using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CometBackupApi.Models.Comet;
using CometBackupApi.Services.Comet;
using CometServer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DocuBoard.Tests.OutsideClients
{
    /// <summary>
    /// The Comet backup: the backup module signs in to the Comet server as administrator, lists the
    /// backup accounts and their jobs, and opens a user's session, through CometService.
    /// </summary>
    [Collection(nameof(HttpUtilityCollection))]
    public class CometServiceTests : IDisposable
    {
        private readonly CometStandIn _server;

        public CometServiceTests()
        {
            _server = new CometStandIn(FreePort.Next(), new Dictionary<string, string> { ["admin"] = "adm1n" });
            _server.AddUser("customer-4711", "pw1");
            _server.AddUser("customer-4712", "pw2");
            _server.AddJob("customer-4711", new JObject { ["DeviceID"] = "device-a", ["SourceGUID"] = "source-1", ["Status"] = 5000, ["EndTime"] = 1700000000 });
            _server.AddJob("customer-4711", new JObject { ["DeviceID"] = "device-a", ["SourceGUID"] = "source-2", ["Status"] = 7000, ["EndTime"] = 1700003600 });
            _server.AddJob("customer-4712", new JObject { ["DeviceID"] = "device-b", ["SourceGUID"] = "source-3", ["Status"] = 5000, ["EndTime"] = 1700007200 });
            _server.Start();
        }

        public void Dispose() => _server.Dispose();

        private string Url => "http://127.0.0.1:" + _server.Port;

        [Fact]
        public async Task ListsTheUsersAndTheirBackupJobs()
        {
            var cometService = new CometService();
            var connect = await cometService.CreateCometConnection(Url, "admin", "adm1n", SessionType.Admin);
            Assert.True(connect.IsSuccess, connect.Message);

            var users = await cometService.ListUsers();
            Assert.True(users.IsSuccess, users.Message);
            Assert.Equal(new[] { "customer-4711", "customer-4712" }, users.Data);

            var allJobs = await cometService.ListAllBackupJobsAdmin();
            Assert.True(allJobs.IsSuccess, allJobs.Message);
            Assert.Equal(new[] { "source-1", "source-2" }, allJobs.Data.Where(job => job.Username == "customer-4711").Select(job => job.SourceGUID).OrderBy(id => id));
            Assert.Equal(1700007200, allJobs.Data.Single(job => job.Username == "customer-4712").EndTime);

            var userSession = await cometService.GetUserSession("customer-4712");
            Assert.True(userSession.IsSuccess, userSession.Message);
            var ownJobs = await userSession.Data.ListAllBackupJobs();
            Assert.True(ownJobs.IsSuccess, ownJobs.Message);
            var job = Assert.Single(ownJobs.Data);
            Assert.Equal("device-b", job.DeviceID);
            Assert.Equal(5000, job.Status);
        }

        [Fact]
        public async Task ActivatingBackupSetsUpAVaultOfTheTemplateForTheUser()
        {
            var cometService = new CometService();
            await cometService.CreateCometConnection(Url, "admin", "adm1n", SessionType.Admin);

            await cometService.SetStorageTemplateVaultOptions(new List<RemoteStorageOption> { new RemoteStorageOption { Type = "wasabi", Description = "bucket-4711" } });
            var providers = await cometService.GetTheAvailableOptionsForRequestingStorageVault();
            var vault = await cometService.RequestStorageVault("customer-4711", providers.Data.Single().Key);
            var profile = await cometService.AdminGetUserAccountProfile("customer-4711");

            Assert.True(vault.IsSuccess, vault.Message);
            Assert.Equal("bucket-4711", profile.Data.Profile.Destinations[vault.Data.DestinationID].Description);
        }

        /// <summary>The user's profile is read in the user's session and written back by the administrator (as locking the backup app's UI does) before the device is revoked.</summary>
        [Fact]
        public async Task ARevokedDeviceLeavesTheActiveDevices()
        {
            var connection = _server.AddDevice("customer-4711", "device-a", new JObject { ["FriendlyName"] = "PC-4711" });
            var cometService = new CometService();
            await cometService.CreateCometConnection(Url, "admin", "adm1n", SessionType.Admin);
            var profile = await (await cometService.GetUserSession("customer-4711")).Data.GetUserAccountProfile();
            await cometService.SetUserProfile("customer-4711", profile.Data.Profile);

            var before = await cometService.ListConnectedDevices();
            var revoked = await cometService.RevokeDevice("customer-4711", "device-a");
            var after = await cometService.ListConnectedDevices();

            Assert.Equal("device-a", before.Data[connection].DeviceID);
            Assert.True(revoked.IsSuccess, revoked.Message);
            Assert.Empty(after.Data);
        }

        [Fact]
        public async Task AWrongPasswordFailsTheLogin()
        {
            var cometService = new CometService();

            var connect = await cometService.CreateCometConnection(Url, "admin", "wrong", SessionType.Admin);

            Assert.False(connect.IsSuccess);
            Assert.Equal("Invalid username or password.", connect.Message);
            Assert.False(cometService.SessionIsConnected());
        }

        [Fact]
        public async Task AnApiErrorAnswerBecomesAnErrorResult()
        {
            var cometService = new CometService();
            await cometService.CreateCometConnection(Url, "admin", "adm1n", SessionType.Admin);

            var deleted = await cometService.DeleteUser("no-such-user");

            Assert.True(deleted.IsError);
            Assert.Equal("The user no-such-user does not exist.", deleted.Message);
        }

        [Fact]
        public async Task OnlyAnAdministrativeSessionOpensAnotherUsersSession()
        {
            var cometService = new CometService();
            await cometService.CreateCometConnection(Url, "customer-4711", "pw1", SessionType.User);

            var session = await cometService.GetUserSession("customer-4712");

            Assert.True(session.IsError);
        }
    }
}
