using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Params.Companies;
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
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using Bradefen.Interfaces.Events;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Interfaces.DocuBoard.Device;
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate;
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

        /// <summary>An own package saved as the new-package dialog saves it (of no portal) is listed by the own-package screen.</summary>
        [Fact]
        public async Task OwnPackageIsSavedAndListedWithTheOwnPackages()
        {
            var packages = Get<IPackageManagerService>();
            var saved = await packages.SaveOrUpdateDeployablePackage(new DeployablePackageDTO { PackageName = "7-Zip", Description = "7-Zip", PortalI3D = null });

            // As OwnPackageManagmentViewModel.LoadPackages.
            var listed = await packages.GetDeployablePackages(new DeployablePackageFilter { PortalI3Ds = new List<int?> { null } });

            Assert.Contains(listed.Data, x => x.I3D == saved.Data.I3D && x.PackageName == "7-Zip");
        }

        /// <summary>An own package's version assigned to a deployment job is listed with that job (not another) by the package's name and version.</summary>
        [Fact]
        public async Task PackageAssignedToADeploymentJobIsListedWithItsNameAndVersion()
        {
            var packages = Get<IPackageManagerService>();
            var scheduler = Get<IPackageSchedulerService>();
            var package = (await packages.SaveOrUpdateDeployablePackage(new DeployablePackageDTO { PackageName = "Notepad++" })).Data;
            var version = (await packages.SaveOrUpdateDeployablePackageVersion(new DeployablePackageVersionDTO { PackageI3D = package.I3D, Version = "8.6" })).Data;
            var jobs = (await scheduler.PatchManagementSaveOrUpdateDeployableJobList(new List<SaveDeployableJobRequest> { new SaveDeployableJobRequest { Job = new PatchManagementDeployableJobDTO { Name = "Editor" } }, new SaveDeployableJobRequest { Job = new PatchManagementDeployableJobDTO { Name = "Browser" } } })).Data;
            await scheduler.SaveOrUpdateDeployableJobAssignedPackageList(new List<PatchManagementDeployableJobAssignedPackagesDTO>
            {
                new PatchManagementDeployableJobAssignedPackagesDTO { JobI3D = jobs[0].I3D, PackageI3D = package.I3D, VersionI3D = version.I3D },
                new PatchManagementDeployableJobAssignedPackagesDTO { JobI3D = jobs[1].I3D, PackageI3D = package.I3D }
            });

            var assigned = await scheduler.GetDeployableJobAssignedPackagesOverviewByFilter(new PatchManagementDeployableJobAssignedPackagesFilter { DeployableJobI3Ds = new List<int> { jobs[0].I3D } });

            Assert.Equal(new[] { ("Notepad++", "8.6") }, assigned.Data.Select(x => (x.PackageName, x.VersionName)));
        }

        /// <summary>Of a customer's two deployment rules, the one deleted (as DeploymentRuleConfigurationViewModel names it) is gone when the rules reload.</summary>
        [Fact]
        public async Task DeploymentRuleIsSavedForServers()
        {
            var rules = Get<IDeploymentRuleService>();
            var saved = await rules.SaveOrUpdateDeploymentRules(new List<DeploymentRuleDTO> { new DeploymentRuleDTO { CustomerI3D = 68, Name = "Server", ForServers = true }, new DeploymentRuleDTO { CustomerI3D = 68, Name = "Clients", ForWorkstations = true } });

            await rules.DeleteDeploymentRules(new DeploymentRuleFilter { RuleI3Ds = new List<int> { saved.Data[1].I3D } });
            var listed = await rules.GetDeploymentRules(new DeploymentRuleFilter { CustomerI3Ds = new List<int> { 68 } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.True(saved.Data[0].ForServers);
            Assert.Equal(new[] { "Server" }, listed.Data.Select(x => x.Name));
        }

        /// <summary>
        /// The policy assignment decision saved in the settings is what the Windows update screen reads when it opens.
        /// </summary>
        [Fact]
        public async Task PolicyAssignmentDecisionIsReadByTheUpdateScreen()
        {
            var updates = Get<IWindowsUpdateService>();
            await updates.UpdateWinUpdatePolicyDecisionSetting(new WinUpdateAppSettingRequest
            {
                WindowsUpdatePolicyDecisionSettingDTO = new WindowsUpdatePolicyDecisionSettingDTO { CustomerHasDecidedOnPolicyAssignmentKind = true },
                WindowsUpdatePolicySettingDTO = new WindowsUpdatePolicySettingDTO()
            });

            var decision = await updates.GetWinUpdatePolicyDecisionSetting();

            Assert.True(decision.Data.CustomerHasDecidedOnPolicyAssignmentKind);
        }

        /// <summary>An update job is saved for its device; an exception rule saved in the rules screen is listed when the screen reloads, one deleted there is not.</summary>
        [Fact]
        public async Task WindowsUpdateJobAndExceptionRuleAreSaved()
        {
            var saved = await Get<IWindowsUpdateService>().SaveOrUpdateWinUpdateJobs(new List<WindowsUpdateJobDTO> { new WindowsUpdateJobDTO { DeviceI3D = 7, ExecuteInstant = true } });
            var rules = Get<IAssetManagementWindowsUpdateService>();
            await rules.SaveOrUpdateWindowsUpdateSpecialProductSettings(new List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> { new AssetManagementWindowsUpdateSpecialProductSettingsDTO { TitleFilter = "Silverlight", Settings = WindowsUpdateSpecialProductSettingsEnum.Ignorieren } });
            var deleted = (await rules.SaveOrUpdateWindowsUpdateSpecialProductSettings(new List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> { new AssetManagementWindowsUpdateSpecialProductSettingsDTO { TitleFilter = "Flash", Settings = WindowsUpdateSpecialProductSettingsEnum.Ignorieren } })).Data.Single();
            // As ExceptionRuleManagementViewModel deletes the selected rule.
            await rules.DeleteWindowsUpdateSpecialProductSettingsByFilter(new WindowsUpdateSpecialProductSettingsFilter { I3Ds = new List<int> { deleted.I3D } });

            var listed = await rules.GetWindowsUpdateSpecialProductSettingsByFilter(new WindowsUpdateSpecialProductSettingsFilter());

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal(7, saved.Data.Single().DeviceI3D);
            Assert.Contains(listed.Data, x => x.TitleFilter == "Silverlight" && x.Settings == WindowsUpdateSpecialProductSettingsEnum.Ignorieren);
            Assert.DoesNotContain(listed.Data, x => x.TitleFilter == "Flash");
        }

        /// <summary>An agent update group is saved with a version the update groups screen offers (the server's stable versions).</summary>
        [Fact]
        public async Task AgentUpdateGroupIsSavedWithAnOfferedVersion()
        {
            var groups = Get<IRMMAgentUpdateGroupService>();
            var offered = (await groups.GetAvailableAgentVersions()).Stable.First().Version;

            var saved = await groups.SaveOrUpdateRMMAgentUpdateGroups(new List<SaveRMMAgentUpdateGroupRequest> { new SaveRMMAgentUpdateGroupRequest { AgentUpdateGroup = new RMMAgentUpdateGroupDTO { TargetVersion = offered } } });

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

        /// <summary>
        /// The Bitdefender dashboard reads the partner (an empty one before any is registered), validates the API key, then
        /// a screen resolved later reads the company it belongs to (Bitdefender stand-in); a registered partner, beside a
        /// customer's company, is the one the dashboard's key update changes (ValidateConfiguration).
        /// </summary>
        [Fact]
        public async Task BitdefenderApiIsValidatedThenThePartnerIsRead()
        {
            using (var bitdefender = new BitdefenderStandIn(FreePort.Next(), "key", "Partner Ltd"))
            {
                bitdefender.Start();
                var service = Get<IBitdefenderService>();
                var none = await service.GetCurrentPartner();

                Assert.True(await service.TryValidateAPIConfig("http://127.0.0.1:" + bitdefender.Port, "key"));
                Assert.Equal("Partner Ltd", (await service.GetCurrentCompanyDetails()).Name);
                Assert.True(none != null && none.I3D == 0 && none.CompanyId == null);

                await service.RegisterCurrentPartner(new CreateCompanyParams { Name = "Partner Ltd" });
                await service.RegisterCustomerForPartner(76, new CreateCompanyParams { Name = "Elektro Nord" });
                await service.UpdateCurrentPartner("http://127.0.0.1:" + bitdefender.Port, "key");

                var partner = await service.GetCurrentPartner();
                Assert.Equal("key", partner.APISecret);
                Assert.NotNull(partner.CompanyId);
                Assert.Equal(2, (await service.GetCustomers()).Count);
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
