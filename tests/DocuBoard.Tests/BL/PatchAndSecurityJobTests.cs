using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BitdefenderServer;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.Contracts.Authlogics;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Deployment.DeploymentRules;
using DocuBoard.Contracts.Bradefen.Deployment.Scheduler;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.FalconSecure;
using DocuBoard.Tests.Connection;
using DocuBoard.Tests.OutsideClients;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;
using Bradefen.Interfaces.Events;
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;
using TaldaLia.Bradefen.WebServices.RestRequests.Deployment;
using TaldaLia.Bradefen.WebServices.Entities.FalconSecure;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// The patch and security tabs: packages, deployment, Windows updates, agents, BitLocker, event logs, antivirus and two-factor.
    /// </summary>
    public class PatchAndSecurityJobTests : BlTestBase
    {
        public PatchAndSecurityJobTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task OwnPackageIsSavedAndPortalSyncIsAsked()
        {
            var saved = await Get<IPackageManagerService>().SaveOrUpdateDeployablePackage(new DeployablePackageDTO { Description = "7-Zip" });
            var sync = await Get<IAssetManagementServerService>().SyncDeployablePackages();

            Assert.Equal("7-Zip", saved.Data.Description);
            Assert.True(sync.IsSuccess, sync.Message);
            Assert.Equal(2, Calls.Length);
        }

        [Fact]
        public async Task DeploymentJobIsSavedWithItsId()
        {
            var saved = await Get<IPackageSchedulerService>().PatchManagementSaveOrUpdateDeployableJobList(new List<SaveDeployableJobRequest> { new SaveDeployableJobRequest { Job = new Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler.PatchManagementDeployableJobDTO() } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.NotEqual(0, saved.Data.Single().I3D);
        }

        [Fact]
        public async Task DeploymentRuleIsSavedForServers()
        {
            var saved = await Get<IDeploymentRuleService>().SaveOrUpdateDeploymentRules(new List<DeploymentRuleDTO> { new DeploymentRuleDTO { CustomerI3D = 4, ForServers = true } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.True(saved.Data.Single().ForServers);
        }

        [Fact]
        public async Task WindowsUpdateJobIsSavedForTheDevice()
        {
            var saved = await Get<IWindowsUpdateService>().SaveOrUpdateWinUpdateJobs(new List<WindowsUpdateJobDTO> { new WindowsUpdateJobDTO { DeviceI3D = 7, ExecuteInstant = true } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal(7, saved.Data.Single().DeviceI3D);
        }

        [Fact]
        public async Task AgentUpdateGroupIsSavedWithItsId()
        {
            var saved = await Get<IRMMAgentUpdateGroupService>().SaveOrUpdateRMMAgentUpdateGroups(new List<SaveRMMAgentUpdateGroupRequest> { new SaveRMMAgentUpdateGroupRequest { AgentUpdateGroup = new RMMAgentUpdateGroupDTO() } });

            Assert.NotEqual(0, saved.Single().I3D);
        }

        [Fact]
        public async Task BitlockerPolicyIsSaved()
        {
            var saved = await Get<IAssetManagementBitlockerService>().SaveOrUpdateBitlockerPolicies(new List<AssetManagementBitlockerPolicyDTO> { new AssetManagementBitlockerPolicyDTO { Description = "Laptops" } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Laptops", saved.Data.Single().Description);
        }

        [Fact]
        public async Task DevicesEventlogListsItsEventsOnly()
        {
            var eventlogs = Get<IAssetManagementEventlogService>();
            await eventlogs.SaveOrUpdateAssetManagementEventlogs(new AssetManagementEventlogSaveRequest { EventList = new List<AssetManagementEventlogDTO> { new AssetManagementEventlogDTO { DeviceI3D = 73, EventId = 4625 }, new AssetManagementEventlogDTO { DeviceI3D = 74, EventId = 7036 } } });

            var events = await eventlogs.GetAssetManagementEventlogsByFilter(new AssetManagementEventlogFilter { DeviceI3D = new List<int> { 73 }, Amount = 50 });

            Assert.True(events.IsSuccess, events.Message);
            Assert.Equal(4625, events.Data.Single().EventId);
        }

        [Fact]
        public async Task AntivirusPolicyIsSaved()
        {
            var saved = await Get<IAssetManagementAntivirusProductService>().SaveOrUpdateAssetManagementAntivirusPolicy(new AssetManagementAntivirusPolicyDTO { AllowManualScan = true });

            Assert.True(saved.AllowManualScan);
        }

        /// <summary>Threats saved for two devices: a device's threats, read by its filter, are its own.</summary>
        [Fact]
        public async Task ThreatsAreSavedForTheDevice()
        {
            var antivirus = Get<IAssetManagementAntivirusProductService>();
            var saved = await antivirus.SaveOrUpdateAntivirusThreats(new List<AntivirusThreatDTO> { new AntivirusThreatDTO { DeviceI3D = 75, ProcessName = "dropper.exe" }, new AntivirusThreatDTO { DeviceI3D = 76, ProcessName = "miner.exe" } });

            var threats = await antivirus.GetAntivirusThreatsByFilter(new AntivirusThreatFilter { DeviceI3Ds = new List<int> { 75 } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal(new[] { "dropper.exe" }, threats.Data.Select(x => x.ProcessName));
        }

        /// <summary>The Bitdefender dashboard validates the API key, then a screen resolved later reads the company it belongs to (Bitdefender stand-in).</summary>
        [Fact]
        public async Task BitdefenderApiIsValidatedThenThePartnerIsRead()
        {
            using (var bitdefender = new BitdefenderStandIn(FreePort.Next(), "key", "Partner Ltd"))
            {
                bitdefender.Start();

                Assert.True(await Get<IBitdefenderService>().TryValidateAPIConfig("http://127.0.0.1:" + bitdefender.Port, "key"));
                Assert.Equal("Partner Ltd", (await Get<IBitdefenderService>().GetCurrentCompanyDetails()).Name);
            }
        }

        [Fact]
        public async Task TwinverifyUserIsSavedForTheCustomer()
        {
            var saved = await Get<ITwinverifyService>().SaveOrUpdateTwinverifyUsers(new List<TwinverifyUserSaveRequest> { new TwinverifyUserSaveRequest { AccountName = "anna", CustomerI3D = 4 } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal(4, saved.Data.Single(x => x.AccountName == "anna").CustomerI3D);
        }

        [Fact]
        public async Task FalconRolloutGroupIsSavedWithItsId()
        {
            var saved = await Get<IFalconAgentRolloutGroupService>().SaveOrUpdateFalconRolloutGroups(new List<SaveFalconRolloutGroupRequest> { new SaveFalconRolloutGroupRequest { FalconRolloutGroup = new FalconRolloutGroupDTO() } });

            Assert.NotEqual(0, saved.Single().I3D);
        }
    }
}
