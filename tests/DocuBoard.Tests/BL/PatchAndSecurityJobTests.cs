using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Params.Companies;
using Bitdefender.Net.Contracts.Params.Network;
using BitdefenderServer;
using Bradefen.Host.Messages;
using Bradefen.Interfaces;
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
using DocuBoard.WPF.Views.WinUpdates.Models.Policy;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using Bradefen.Interfaces.Events;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Interfaces.DocuBoard.Device;
using Bradefen.Data.WebServices.Administration.AssetManagement;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate;
using TaldaLia.Bradefen.WebServices.RestRequests.Deployment;
using TaldaLia.Bradefen.WebServices.Entities.FalconSecure;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor.Filter;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using TaldaLia.Bradefen.WebServices.RestRequests;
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
        /// The policy assignment decision saved in the settings is what the Windows update screen reads when it opens; of the
        /// policy assignments saved, the one the assignment tree deletes by its I3D (HierarchicalAssignmentViewModel) is gone.
        /// Of a customer's two devices' update history, the entry hidden in the history overview is gone when it reloads.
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

            var assignments = (await updates.SaveOrUpdateWindowsUpdatePolicyAssignments(new List<WindowsUpdatePolicyAssignmentDTO>
            {
                new WindowsUpdatePolicyAssignmentDTO { PolicyI3D = 3, CustomerI3D = 70 },
                new WindowsUpdatePolicyAssignmentDTO { PolicyI3D = 3, CustomerI3D = 70, DeviceI3D = 7 },
                new WindowsUpdatePolicyAssignmentDTO { PolicyI3D = 3, CustomerI3D = 71 }
            })).Data;
            await updates.DeleteWindowsUpdatePolicyAssignmentsByI3Ds(new List<long> { assignments[1].I3D });

            var decision = await updates.GetWinUpdatePolicyDecisionSetting();
            var listed = await updates.GetWindowsUpdatePolicyAssignmentsByFilter(new WindowsUpdatePolicyFilter());
            // As the devices' agents report them (device 72 another customer's); the overview reads them as LoadFilteredUpdateData does,
            // hides the selected row's entries (SetHistoryToHidden) and reloads.
            await ClientFactory.Instance.WebService.CallMethodAsync("SaveWindowsUpdateHistories", new object[] { new[] { ("KB5", 70), ("KB6", 71), ("KB7", 72) }
                .Select(x => new WindowsUpdateHistoryDTO { Title = x.Item1, DeviceI3D = x.Item2, IsSuccess = true, ExecutionTime = DateTime.Now.AddHours(-1) }).ToList() },
                typeof(Response<WindowsUpdateHistoryDTO>));
            var overview = new WindowsUpdateHistoryFilter { DeviceI3Ds = new List<int> { 70, 71 }, IsSuccess = true, FromDateTime = DateTime.Today.AddDays(-14),
                ToDateTime = DateTime.Today.AddDays(1).AddTicks(-1), IsHidden = false };
            await updates.SetWindowsUpdateHistoriesToHidden((await updates.GetWindowsUpdateHistoriesByFilter(overview)).Data.Where(x => x.Title == "KB5").Select(x => x.I3D).ToList());
            var shown = (await updates.GetWindowsUpdateHistoriesByFilter(overview)).Data;

            Assert.True(decision.Data.CustomerHasDecidedOnPolicyAssignmentKind);
            Assert.Equal(new[] { assignments[0].I3D, assignments[2].I3D }, listed.Data.Select(x => x.I3D));
            Assert.Equal(new[] { "KB6" }, shown.Select(x => x.Title));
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

        /// <summary>A schedule loaded as monthly (first Monday), switched to the timed plan with Wednesday chosen, is saved with Wednesday alone.</summary>
        [Fact]
        public void MonthlyScheduleSwitchedToTimedSavesTheChosenWeekdays()
        {
            var plan = new WindowsUpdateTimedTimePlanSettingModel(new WindowsUpdateTimedTimePlanSettingDTO { TimePlanSettings = TimePlanSettings.MonthlyFirstDayOfMonth, MonthlyTimePlanSettings = MonthlyTimePlanSettings.First, Monday = true });

            plan.TimePlanSettings = TimePlanSettings.Timed;
            plan.Wednesday = true;
            var saved = plan.ToDto();

            Assert.Equal(new[] { false, false, true, false, false, false, false }, new[] { saved.Monday, saved.Tuesday, saved.Wednesday, saved.Thursday, saved.Friday, saved.Saturday, saved.Sunday });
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

        /// <summary>
        /// Threats saved for two devices: a device's threats, read by its filter, are its own. The G DATA dashboard lists
        /// the open whitelist requests only, and releases a device's requests by the policy assigned to the device, else to its
        /// customer: another device of the customer has its own, another customer's device its customer's rule's, a device not kept none;
        /// the policy window lists the rules without the deleted one, the G DATA screen its accounts without the cancelled one.
        /// </summary>
        [Fact]
        public async Task ThreatsAreSavedForTheDevice()
        {
            var antivirus = Get<IAssetManagementAntivirusProductService>();
            var saved = await antivirus.SaveOrUpdateAntivirusThreats(new List<AntivirusThreatDTO> { new AntivirusThreatDTO { DeviceI3D = 75, ProcessName = "dropper.exe" }, new AntivirusThreatDTO { DeviceI3D = 76, ProcessName = "miner.exe" } });
            var devices = Get<IAssetManagementServerService>();
            var device = (await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 175, ShortName = "pc-175" } })).Data;
            var secondDevice = (await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 175, ShortName = "pc-175b" } })).Data;
            var otherDevice = (await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 176, ShortName = "pc-176" } })).Data;
            var policy = await antivirus.SaveOrUpdateAssetManagementAntivirusPolicy(new AssetManagementAntivirusPolicyDTO { Name = "Praxis" });
            var otherPolicy = await antivirus.SaveOrUpdateAssetManagementAntivirusPolicy(new AssetManagementAntivirusPolicyDTO { Name = "Werkstatt" });
            await antivirus.SaveOrUpdateAntivirusDeviceConfigurationAssignments(new List<AntivirusDeviceConfigurationAssignmentDTO>
            {
                new AntivirusDeviceConfigurationAssignmentDTO { CustomerI3D = 175, DeviceI3D = secondDevice.I3D, PolicyI3D = otherPolicy.I3D },
                new AntivirusDeviceConfigurationAssignmentDTO { CustomerI3D = 175, PolicyI3D = policy.I3D }
            });
            // The other customer's by rule, as the policy window saves it (AntivirusPolicyManagementViewModel.Save), beside a deleted (disabled) rule.
            await Get<IMonConditionalAssignmentService>().SaveOrUpdateMonConditionalAssignments(new[] { (policy, true), (otherPolicy, false) }
                .Select(x => new MonConditionalAssignmentDTO
                {
                    CustomerI3D = 176, ParentObjectType = MonConditionalAssignmentParentType.Antivirus, ParentObjectI3D = x.Item1.I3D, IsDisabled = x.Item2
                })
                .ToList());
            await antivirus.SaveOrUpdateWebContentControlWhitelistRequests(new List<GDataWebContentControlWhitelistRequestDTO>
            {
                new GDataWebContentControlWhitelistRequestDTO { DeviceI3D = device.I3D, Url = "https://praxis.example", Status = GDataWebContentControlWhitelistRequestStatus.Open },
                new GDataWebContentControlWhitelistRequestDTO { DeviceI3D = device.I3D, Url = "https://approved.example", Status = GDataWebContentControlWhitelistRequestStatus.Approved },
                new GDataWebContentControlWhitelistRequestDTO { DeviceI3D = otherDevice.I3D, Url = "https://rejected.example", Status = GDataWebContentControlWhitelistRequestStatus.Rejected }
            });

            var threats = await antivirus.GetAntivirusThreatsByFilter(new AntivirusThreatFilter { DeviceI3Ds = new List<int> { 75 } });
            // As GDataSecurityDashboardViewModel.LoadWhitelistRequests and ReleaseWhitelistRequests.
            var open = await antivirus.GetWebContentControlWhitelistRequests(new GDataWebContentControlWhitelistRequestFilter { Status = GDataWebContentControlWhitelistRequestStatus.Open });
            var devicePolicy = await antivirus.GetAssetManagementAntivirusPolicyByDeviceI3D(device.I3D);
            var secondDevicePolicy = await antivirus.GetAssetManagementAntivirusPolicyByDeviceI3D(secondDevice.I3D);
            var otherDevicePolicy = await antivirus.GetAssetManagementAntivirusPolicyByDeviceI3D(otherDevice.I3D);
            var noPolicy = await antivirus.GetAssetManagementAntivirusPolicyByDeviceI3D(999);
            // As AntivirusPolicyManagementViewModel reopened: the deleted (disabled) rule is not listed again.
            var rules = await Get<IMonConditionalAssignmentService>().GetMonConditionalAssignments(new MonConditionalAssignmentFilter
            {
                ParentObjectI3Ds = new List<int> { policy.I3D, otherPolicy.I3D }, ParentObjectType = MonConditionalAssignmentParentType.Antivirus
            });
            // As GDataSettingsViewModel: an account cancelled (saved with IsDisabled) is not listed when the screen is reopened (LoadAccounts).
            var gdata = Get<IGDataService>();
            var accounts = (await gdata.SaveOrUpdateBusinessAccounts(new[] { 175, 176 }.Select(x => new GDataBusinessAccountDTO { CustomerI3D = x }).ToList())).Data;
            accounts[0].IsDisabled = true;
            await gdata.SaveOrUpdateBusinessAccounts(accounts.Take(1).ToList());
            var listed = await gdata.GetBusinessAccounts(new GDataBusinessAccountFilter { LoadDisabled = false });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal(new[] { "dropper.exe" }, threats.Data.Select(x => x.ProcessName));
            Assert.Equal(new[] { "https://praxis.example" }, open.Select(x => x.Url));
            Assert.Equal("Praxis", devicePolicy.Data.Name);
            Assert.Equal("Werkstatt", secondDevicePolicy.Data.Name);
            Assert.Equal("Werkstatt", otherDevicePolicy.Data.Name);
            Assert.Null(noPolicy.Data);
            Assert.Equal(new[] { otherPolicy.I3D }, rules.Select(x => x.ParentObjectI3D));
            Assert.Equal(new[] { accounts[1].I3D }, listed.Data.Select(x => x.I3D));
        }

        /// <summary>
        /// The Bitdefender dashboard reads the partner (an empty one before any is registered), validates the API key, then
        /// a screen resolved later reads the company it belongs to (Bitdefender stand-in); a registered partner is the one the
        /// dashboard's key update changes (ValidateConfiguration), with its address, which a company imported from GravityZone
        /// takes; the company view deletes that one, adds a customer's company (created in GravityZone), and lists the customers'
        /// companies, not the partner's, for its clean-up of those GravityZone no longer holds.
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
                await service.UpdateCurrentPartner("http://127.0.0.1:" + bitdefender.Port, "key");
                // A key GravityZone refuses is not stored: the update fails and the partner keeps its key (asserted below).
                await Assert.ThrowsAnyAsync<System.Exception>(() => service.UpdateCurrentPartner("http://127.0.0.1:" + bitdefender.Port, "wrong"));
                // As the company view's "add customer" (BDCreateCompanyViewModel.SaveCompany); a second company of that name GravityZone refuses.
                await service.RegisterCustomerForPartner(76, new CreateCompanyParams { Type = BitdefenderCompanyType.Customer, Name = "Elektro Nord" });
                var twice = service.RegisterCustomerForPartner(78, new CreateCompanyParams { Type = BitdefenderCompanyType.Customer, Name = "Elektro Nord" });
                await Assert.ThrowsAnyAsync<System.Exception>(() => twice);
                // As the import dialog (BDImportCompanyInstallLinksView) registers a GravityZone company, then BDCompanyViewModel deletes it.
                var companyId = (await service.Company.CreateCompany(new CreateCompanyParams { Name = "Hafen Süd" })).Result;
                var imported = await service.RegisterCustomerFromGravityZone(companyId, 77, "Standard", "package");
                await service.DeleteLicensedCustomer(new CompanyRefParams { CompanyId = companyId });

                var partner = await service.GetCurrentPartner();
                Assert.Equal("key", partner.APISecret);
                Assert.Equal("http://127.0.0.1:" + bitdefender.Port, partner.APIHost);
                Assert.Equal(partner.APIHost, imported.APIHost);
                Assert.NotNull(partner.CompanyId);
                // As BDCompanyViewModel.ResolveCompanyDetails: DeleteCustomersNotInGravityZone keeps the customers GravityZone lists.
                var inventory = new GetNetworkInventoryItemsParams
                {
                    Filters = new NetworkInventoryFilters { Type = new TypeFilters { Companies = true }, Depth = new DepthFilters { AllItemsRecursively = true } },
                    Page = 1
                };
                var customer = (await service.GetCustomers()).Single();
                Assert.Equal(76, customer.CustomerI3D);
                Assert.Equal("Elektro Nord", (await service.Network.GetNetworkInventoryItems(inventory)).Result.Items.Single(x => x.Id == customer.CompanyId).Name);
            }
        }

        /// <summary>
        /// The company view reloads on APIValidated (BDCompanyViewModel.OnAPIValidated reads IsValidApiConfig): on the first
        /// validation its handler finds the config valid.
        /// </summary>
        [Fact]
        public async Task ApiValidatedHandlerFindsTheConfigValid()
        {
            using (var bitdefender = new BitdefenderStandIn(FreePort.Next(), "key", "Partner Ltd"))
            {
                bitdefender.Start();
                var service = Get<IBitdefenderService>();
                bool? validInHandler = null;
                service.APIValidated += (sender, e) => validInHandler = service.IsValidApiConfig;

                Assert.True(await service.TryValidateAPIConfig("http://127.0.0.1:" + bitdefender.Port, "key"));
                Assert.True(validInHandler);
            }
        }

        [Fact]
        public async Task TwinverifyUserIsSavedForTheCustomer()
        {
            var twinverify = Get<ITwinverifyService>();
            var saved = await twinverify.SaveOrUpdateTwinverifyUsers(new List<TwinverifyUserSaveRequest> { new TwinverifyUserSaveRequest { AccountName = "anna", CustomerI3D = 4 } });
            var other = (await twinverify.SaveOrUpdateTwinverifyUsers(new List<TwinverifyUserSaveRequest> { new TwinverifyUserSaveRequest { AccountName = "ben", CustomerI3D = 4 } })).Data.Single();
            // The management screen deletes the selected user and removes the rows of the I3Ds answered.
            var deleted = await twinverify.DeleteTwinverifyUsersByFilter(new ActivatedTwinverifyUserFilter { I3Ds = new List<long> { other.I3D } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal(4, saved.Data.Single(x => x.AccountName == "anna").CustomerI3D);
            Assert.Equal(new[] { other.I3D }, deleted.Data);
        }

        [Fact]
        public async Task FalconRolloutGroupIsSavedWithItsId()
        {
            var saved = await Get<IFalconAgentRolloutGroupService>().SaveOrUpdateFalconRolloutGroups(new List<SaveFalconRolloutGroupRequest> { new SaveFalconRolloutGroupRequest { FalconRolloutGroup = new FalconRolloutGroupDTO() } });

            Assert.NotEqual(0, saved.Single().I3D);
        }
    }
}
