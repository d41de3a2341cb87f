using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using DocuBoard.BL.Extensions;
using DocuBoard.Contracts.ActivityFeed;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.Contracts.Comet;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.Tests.Connection;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerStatistics;
using TaldaLia.Bradefen.WebServices.Entities.Comet;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using Bradefen.Interfaces.DocuBoard.SNMP;
using DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.ContentViews.Dialog;
using DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.Models.Tree;
using DocuBoard.WPF.Views.SystemCareCenter.Restart;
using DocuBoard.WPF.Views.CometBackup.Views.TreeView;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ServiceMode;
using TaldaLia.Bradefen.WebServices.RestRequests;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Bundle;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using Bradefen.Interfaces;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// The monitoring tab: dashboards, checks, jobs, scripts, notifications, service mode, restarts, tickets, backup and remote control.
    /// </summary>
    public class MonitoringJobTests : BlTestBase
    {
        public MonitoringJobTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        /// <summary>
        /// A remote session saved for a device (as SupRemoRemoteControlHelper does, with the device's customer) is in the feed the
        /// device dashboard reads for that device; the dashboards' feed (its source kind ticked) has each session with the signed-in
        /// user and its customer by the kind the customer column reads; the feed's page (its last 14 days, one entry a page) has the
        /// second session, kept today, with all of them as its count and as many whole pages; a range of tomorrow has none. The
        /// failed-updates tab lists the device's failed update of its last 14 days, not its installed one, one failed 30 days
        /// back or another customer's device's; for a customer without devices (DeviceI3Ds sent empty) it lists none.
        /// </summary>
        [Fact]
        public async Task DevicesActivityFeedListsItsRemoteSessionOnly()
        {
            var feeds = Get<IActivityFeedService>();
            var today = DateTime.Now.Date;
            foreach (var (device, customer) in new[] { (52, 520), (53, 530) })
            {
                await feeds.SaveAndCreateSupremoConnectionActivityFeed(new MonActivityFeedSaveRequestDTO { Message = "PC-" + device, TargetI3D = device,
                    ActivityLevel = MonActivityLevel.Information, SourceKind = MonSourceKind.DocuBoard, SecondTargetI3D = customer,
                    SecondTargetType = BradefenObjectKindNumeric.Bradefen_Core_Administration_Customer });
            }

            var feed = await feeds.GetFeedsPagedByFilter(new MonActivityFeedPagingRequest { Page = 1, EntriesPerPage = 20, Filter = new MonActivityFeedFilter { TargetI3Ds = new List<int> { 52 } } });
            // As ActivityFeedViewModel.Reload reads it; CreateModel (past the WPF stop of LoadActivityFeed) makes a row of each entry with a
            // user, named by the user's employee preview, and the customer column of a second target of the Customer kind.
            var entries = (await feeds.GetFeedsByFilter(new MonActivityFeedFilter { SourceKinds = new List<MonSourceKind> { MonSourceKind.DocuBoard } })).Data;
            var user = (await Get<IEmployeeService>().GetEmployeeFromTicket()).Data.Single().I3D;
            var page = (await feeds.GetFeedsPagedByFilter(new MonActivityFeedPagingRequest { Page = 2, EntriesPerPage = 1,
                Filter = new MonActivityFeedFilter { TargetI3Ds = new List<int> { 52, 53 }, From = today.AddDays(-14), To = today } })).Data;
            var tomorrow = (await feeds.GetFeedsByFilter(new MonActivityFeedFilter { TargetI3Ds = new List<int> { 52, 53 }, From = today.AddDays(1), To = today.AddDays(1) })).Data;
            // As the devices' agents report their update installations; the tab reads them as FailedWindowsUpdateHistoryViewModel.Initialize does.
            var reported = new (string Title, int Device, bool IsSuccess, int DaysBack)[] { ("KB1", 52, false, 0), ("KB2", 52, true, 0), ("KB3", 52, false, 30), ("KB4", 53, false, 0) };
            await ClientFactory.Instance.WebService.CallMethodAsync("SaveWindowsUpdateHistories", new object[] { reported.Select(x => new WindowsUpdateHistoryDTO
                { Title = x.Title, DeviceI3D = x.Device, IsSuccess = x.IsSuccess, ExecutionTime = DateTime.Now.AddHours(-1).AddDays(-x.DaysBack) }).ToList() },
                typeof(Response<WindowsUpdateHistoryDTO>));
            var failed = await Task.WhenAll(new[] { new List<int> { 52 }, new List<int>() }.Select(devices => Get<IWindowsUpdateService>().GetWindowsUpdateHistoriesByFilter(
                new WindowsUpdateHistoryFilter { DeviceI3Ds = devices, IsSuccess = false, FromDateTime = DateTime.Now.AddDays(-14), ToDateTime = DateTime.Now })));

            Assert.True(feed.IsSuccess, feed.Message);
            Assert.Equal("PC-52", feed.Data.Result.Single().Message);
            Assert.Equal(new[] { $"PC-52 {user} 520", $"PC-53 {user} 530" },
                entries.Where(x => x.SecondTargetType == BradefenObjectKindNumeric.Customer).Select(x => $"{x.Message} {x.UserI3D} {x.SecondTargetI3D}"));
            Assert.Equal(new[] { $"PC-53 {today} 2 2" }, page.Result.Select(x => $"{x.Message} {x.CreatedAt.Date} {page.Count} {page.PageCount}"));
            Assert.Empty(tomorrow);
            Assert.Equal(new[] { "KB1" }, failed[0].Data.Select(x => x.Title));
            Assert.Empty(failed[1].Data);
        }

        /// <summary>
        /// A check result is set to OK; of two template checks assigned to a device, the one deleted from its dashboard
        /// (MonDeviceDashboardViewModel.Delete) is gone from the device's checks as the dashboard reads them, the other stays.
        /// </summary>
        [Fact]
        public async Task DeviceCheckResultIsSetToOk()
        {
            var checks = Get<IMonitoringCheckService>();
            var set = await checks.SetCheckResultToSuccess(new List<MonCheckDeviceResultDTO> { new MonCheckDeviceResultDTO { CheckI3D = 5, DeviceI3D = 7 } });
            var templates = (await checks.SaveOrUpdateMonChecks(new[] { "Spooler", "W32Time" }.Select(x => new MonCheckDTO { CheckInput = x, IsTemplate = true }).ToList())).Data;
            await checks.SaveOrUpdateMonCheckToDeviceAssignments(templates.Select(x => new MonCheckToDeviceAssignmentDTO { MonCheckI3D = x.I3D, DeviceI3D = 53 }).ToList());
            await checks.DeleteMonCheckToDeviceAssignments(new MonCheckToDeviceAssignmentFilter { DeviceI3Ds = new List<int> { 53 }, MonCheckI3Ds = new List<int> { templates[0].I3D } });
            var devicesChecks = await checks.GetMonChecks(new MonCheckFilter { DeviceI3Ds = new List<int> { 53 } });

            Assert.True(set.IsSuccess, set.Message);
            Assert.Equal(5, set.Data.Single().CheckI3D);
            Assert.Equal(new[] { templates[1].I3D }, devicesChecks.Data.Select(x => x.I3D));
        }

        /// <summary>Of two new checks, the one assigned to a device is the device's one check (as the device's check details read them by device).</summary>
        [Fact]
        public async Task NewCheckIsSavedAndAssignedToItsDevice()
        {
            var checks = Get<IMonitoringCheckService>();

            var check = (await checks.SaveOrUpdateMonChecks(new List<MonCheckDTO> { new MonCheckDTO { CheckInput = "8.8.8.8" } })).Data.Single();
            await checks.SaveOrUpdateMonChecks(new List<MonCheckDTO> { new MonCheckDTO { CheckInput = "1.1.1.1" } });
            var assigned = await checks.SaveOrUpdateMonCheckToDeviceAssignments(new List<MonCheckToDeviceAssignmentDTO> { new MonCheckToDeviceAssignmentDTO { MonCheckI3D = check.I3D, DeviceI3D = 54 } });
            var devicesChecks = await checks.GetMonChecks(new MonCheckFilter { DeviceI3Ds = new List<int> { 54 } });

            Assert.Equal("8.8.8.8", check.CheckInput);
            Assert.True(assigned.IsSuccess, assigned.Message);
            Assert.Equal(check.I3D, assigned.Data.Single(x => x.DeviceI3D == 54).MonCheckI3D);
            Assert.Equal(new[] { check.I3D }, devicesChecks.Data.Select(x => x.I3D));
        }

        /// <summary>
        /// A new bundle is saved with its checks, devices and rule (each naming the bundle by its I3D, 0 while new, as
        /// MonCheckBundle.ToDto sends them); the bundle screen reloads them by the bundle's new I3D, asking by the bundle kind
        /// (not a job's rule under the same number). Saved again with its check list cut and its device list emptied, the
        /// bundle has the checks sent last and no device; another bundle keeps its own.
        /// </summary>
        [Fact]
        public async Task CheckBundleIsSavedWithItsId()
        {
            var bundles = Get<IMonitoringCheckBundleService>();
            var saved = await bundles.SaveOrUpdateMonCheckBundles(new List<SaveMonCheckBundleRequest>
            {
                new SaveMonCheckBundleRequest
                {
                    CheckBundle = new MonCheckBundleDTO { Name = "Server" },
                    CheckAssignments = new List<MonCheckBundleToCheckAssignmentDTO> { new MonCheckBundleToCheckAssignmentDTO { CheckI3D = 56 }, new MonCheckBundleToCheckAssignmentDTO { CheckI3D = 55 } },
                    DeviceAssignments = new List<MonCheckBundleToDeviceAssignmentDTO> { new MonCheckBundleToDeviceAssignmentDTO { DeviceI3D = 55 } },
                    ConditionalAssignments = new List<MonConditionalAssignmentDTO> { new MonConditionalAssignmentDTO { Name = "Alle Server", ParentObjectType = MonConditionalAssignmentParentType.MonitoringCheckBundle } }
                },
                new SaveMonCheckBundleRequest { CheckBundle = new MonCheckBundleDTO { Name = "Clients" }, CheckAssignments = new List<MonCheckBundleToCheckAssignmentDTO> { new MonCheckBundleToCheckAssignmentDTO { CheckI3D = 56 } } }
            });
            var bundle = new List<int> { saved.Data.First().I3D };
            await bundles.SaveOrUpdateMonCheckBundles(new List<SaveMonCheckBundleRequest>
            {
                new SaveMonCheckBundleRequest { CheckBundle = new MonCheckBundleDTO { I3D = bundle.Single(), Name = "Server" }, CheckAssignments = new List<MonCheckBundleToCheckAssignmentDTO> { new MonCheckBundleToCheckAssignmentDTO { BundleI3D = bundle.Single(), CheckI3D = 55 } }, DeviceAssignments = new List<MonCheckBundleToDeviceAssignmentDTO>() }
            });
            await Get<IMonConditionalAssignmentService>().SaveOrUpdateMonConditionalAssignments(new List<MonConditionalAssignmentDTO> { new MonConditionalAssignmentDTO { Name = "Alle Clients", ParentObjectI3D = bundle.Single(), ParentObjectType = MonConditionalAssignmentParentType.MonitoringJob } });

            // As MonitoringCheckBundleManagementViewModel.Initialize.
            var checks = await bundles.GetMonCheckBundleToCheckAssignments(new MonCheckBundleToCheckAssignmentFilter { BundleI3Ds = bundle });
            var otherChecks = await bundles.GetMonCheckBundleToCheckAssignments(new MonCheckBundleToCheckAssignmentFilter { BundleI3Ds = new List<int> { saved.Data.Last().I3D } });
            var devices = await bundles.GetMonCheckBundleToDeviceAssignments(new MonCheckBundleToDeviceAssignmentFilter { BundleI3Ds = bundle });
            var rules = await Get<IMonConditionalAssignmentService>().GetMonConditionalAssignments(new MonConditionalAssignmentFilter { ParentObjectI3Ds = bundle, ParentObjectType = MonConditionalAssignmentParentType.MonitoringCheckBundle });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.NotEqual(0, bundle.Single());
            Assert.Equal(new[] { 55 }, checks.Data.Select(x => x.CheckI3D));
            Assert.Equal(new[] { 56 }, otherChecks.Data.Select(x => x.CheckI3D));
            Assert.Empty(devices.Data);
            Assert.Equal(new[] { "Alle Server" }, rules.Select(x => x.Name));
        }

        /// <summary>
        /// A new job is saved with its two rules, which the job management reloads by the job's new I3D; one deleted in the job
        /// editor (MonJobEditViewModel: flagged disabled, taken off the job's list, the job saved with the rest) is gone after
        /// the reload, another job's rule stays. The device dashboard, asking for a device's activated jobs, lists the device's
        /// job but not its deactivated one.
        /// </summary>
        [Fact]
        public async Task ScriptJobIsSavedWithItsId()
        {
            var jobs = Get<IMonJobService>();
            var conditional = Get<IMonConditionalAssignmentService>();
            var saved = await jobs.SaveOrUpdateMonJobs(new List<SaveMonJobRequest>
            {
                new SaveMonJobRequest
                {
                    Job = new TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs.MonJobDTO { Name = "Temp leeren" },
                    ConditionalAssignments = new[] { "Alle Clients", "Alle Server" }.Select(x => new MonConditionalAssignmentDTO { Name = x, ParentObjectType = MonConditionalAssignmentParentType.MonitoringJob }).ToList()
                }
            });
            var other = await jobs.SaveOrUpdateMonJobs(new List<SaveMonJobRequest>
            {
                new SaveMonJobRequest { Job = new TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs.MonJobDTO { Name = "Neustart", DeviceI3D = 156 },
                    ConditionalAssignments = new List<MonConditionalAssignmentDTO> { new MonConditionalAssignmentDTO { Name = "Alle Kassen", ParentObjectType = MonConditionalAssignmentParentType.MonitoringJob } } },
                new SaveMonJobRequest { Job = new TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs.MonJobDTO { Name = "Alter Neustart", DeviceI3D = 156, IsDeactivated = true } },
                new SaveMonJobRequest { Job = new TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs.MonJobDTO { Name = "Fremder Neustart", DeviceI3D = 157 } }
            });
            var filter = new MonConditionalAssignmentFilter { ParentObjectI3Ds = new List<int> { saved.Single().I3D, other[0].I3D }, ParentObjectType = MonConditionalAssignmentParentType.MonJob };
            var remaining = (await conditional.GetMonConditionalAssignments(filter)).Where(x => x.Name == "Alle Clients").ToList();
            await jobs.SaveOrUpdateMonJobs(new SaveMonJobRequest { Job = saved.Single(), ConditionalAssignments = remaining }.ObjectToList());

            var rules = await conditional.GetMonConditionalAssignments(filter);
            // As MonDeviceDashboardViewModel loads the device's jobs.
            var activated = await jobs.GetMonJobs(new MonJobFilter { DeviceI3Ds = new List<int> { 156 }, OnlyActivatedJobs = true });

            Assert.NotEqual(0, saved.Single().I3D);
            Assert.Equal(new[] { "Alle Clients", "Alle Kassen" }, rules.Select(x => x.Name).OrderBy(x => x));
            Assert.Equal(new[] { "Neustart" }, activated.Select(x => x.Name));
        }

        /// <summary>
        /// A script is saved to the script library. Devices and entries saved in the SNMP OID library for two vendors are in the
        /// tree the library reloads, each under its vendor and device (also in a vendor's copy for the export); a deleted device's
        /// entries go with it. The entry dialog opens for a new entry.
        /// </summary>
        [Fact]
        public async Task ScriptIsSavedToTheLibrary()
        {
            var saved = await Get<IAssetManagementMonScriptService>().SaveOrUpdateMonScript(new MonScriptDTO { Description = "Temp leeren" });
            var snmp = Get<IAssetManagementSnmpService>();
            // As AddSNMPVendorOrDeviceViewModel.Save and SNMPOidSettingEntryViewModel save them.
            var vendor = (await snmp.SaveOrUpdateMonSNMPOidVendor(new MonSNMPOidVendorDTO { Name = "Drucker AG" })).Data;
            var other = (await snmp.SaveOrUpdateMonSNMPOidVendor(new MonSNMPOidVendorDTO { Name = "Netz GmbH" })).Data;
            var printer = (await snmp.SaveOrUpdateMonSNMPOidDevice(new MonSNMPOidDeviceDTO { MonSNMPOidVendorI3D = vendor.I3D, Name = "Laser" })).Data;
            var deleted = (await snmp.SaveOrUpdateMonSNMPOidDevice(new MonSNMPOidDeviceDTO { MonSNMPOidVendorI3D = vendor.I3D, Name = "Tinte" })).Data;
            var router = (await snmp.SaveOrUpdateMonSNMPOidDevice(new MonSNMPOidDeviceDTO { MonSNMPOidVendorI3D = other.I3D, Name = "Router" })).Data;
            // As SnmpSettingsViewModel.AddEntry opens the entry dialog for a new entry of the device.
            var dialog = new SNMPOidSettingEntryViewModel(null);
            dialog.Initialize(new MonSNMPOidSettingDTO { MonSNMPOidDeviceI3D = printer.I3D }, new List<SnmpProviderTreeItemViewModel>(), null);
            await snmp.SaveOrUpdateMonSNMPOidSetting(new MonSNMPOidSettingDTO { MonSNMPOidDeviceI3D = printer.I3D, FileName = "Toner" });
            await snmp.SaveOrUpdateMonSNMPOidSetting(new MonSNMPOidSettingDTO { MonSNMPOidDeviceI3D = printer.I3D, FileName = "Seiten" });
            var gone = (await snmp.SaveOrUpdateMonSNMPOidSetting(new MonSNMPOidSettingDTO { MonSNMPOidDeviceI3D = deleted.I3D, FileName = "Patronen" })).Data;
            await snmp.SaveOrUpdateMonSNMPOidSetting(new MonSNMPOidSettingDTO { MonSNMPOidDeviceI3D = router.I3D, FileName = "Uptime" });
            // As SnmpSettingsViewModel.DeleteDevice, then ReloadData.
            await snmp.DeleteMonSNMPOidDevice(deleted.I3D);
            var vendors = await snmp.GetMonSNMPOidVendorsByFilter(new SNMPVendorFilter { WithDevices = true });
            var settings = await snmp.GetMonSNMPOidSettingsByFilter(new SNMPSettingFilter());
            // As SnmpSettingsViewModel.GetVendorForExport clones the vendor and its devices.
            var exported = vendors.Data.Single(x => x.I3D == vendor.I3D).Clone();

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Temp leeren", saved.Data.Description);
            Assert.False(dialog.IsLoading);
            Assert.Equal(new[] { ("Laser", "Toner, Seiten") }, exported.MonSNMPOidDevices.Select(x => (x.Name, string.Join(", ", x.MonSNMPOidSettings.Select(y => y.FileName)))));
            Assert.Equal(new[] { ("Router", "Uptime") }, vendors.Data.Single(x => x.I3D == other.I3D).MonSNMPOidDevices.Select(x => (x.Name, string.Join(", ", x.MonSNMPOidSettings.Select(y => y.FileName)))));
            Assert.DoesNotContain(settings.Data, x => x.I3D == gone.I3D);
        }

        /// <summary>A notification rule with its e-mail settings is listed when the notification settings load.</summary>
        [Fact]
        public async Task NotificationRuleIsSaved()
        {
            var notifications = Get<IMonCheckNotificationSettingsService>();
            var saved = await notifications.SaveOrUpdateNotificationSettings(new List<MonCheckNotificationSettingDTO> { new MonCheckNotificationSettingDTO { Name = "Bereitschaft" } });
            await notifications.SaveOrUpdateMonCheckNotificationEmailSettings(new List<MonCheckNotificationEmailSettingDTO> { new MonCheckNotificationEmailSettingDTO { NotificationSettingI3D = saved.Data.Single().I3D, Subject = "Bereitschaft" } });

            // As NotificationSettingsConfigurationViewModel loads them.
            var rules = await notifications.GetNotificationSettings(new MonCheckNotificationSettingsFilter());
            var mails = await notifications.GetMonCheckNotificationEmailSettings(new MonCheckNotificationEmailSettingFilter());

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Bereitschaft", saved.Data.Single().Name);
            Assert.Contains(rules.Data, x => x.I3D == saved.Data.Single().I3D && x.Name == "Bereitschaft");
            Assert.Contains(mails.Data, x => x.NotificationSettingI3D == saved.Data.Single().I3D && x.Subject == "Bereitschaft");
        }

        [Fact]
        public async Task ServiceModeIsSavedForTheDevice()
        {
            var saved = await Get<IMonServiceModeService>().SaveOrUpdateMonServiceMode(new List<MonServiceModeDTO> { new MonServiceModeDTO { CustomerI3D = 4, DeviceI3D = 7 } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal(7, saved.Data.Single().DeviceI3D);
        }

        /// <summary>Lost and found (and a site's "add devices"): an unassigned agent's device is saved to a customer.</summary>
        [Fact]
        public async Task UnassignedDeviceIsSavedToACustomer()
        {
            var saved = await Get<IAssetManagementServerService>().SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 4 } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal(4, saved.Data.CustomerI3D);
        }

        /// <summary>
        /// The statistics are asked of the server; a customer's history is read a page at a time as
        /// CustomerStatisticsViewModel.LoadHistoryData reads it (5 entries a page, a partial last page counted): 7 entries give
        /// 5 then 2 rows of 2 pages, another customer's 2 entries one page.
        /// </summary>
        [Fact]
        public async Task CustomerStatisticsAreAskedOfTheServer()
        {
            var service = Get<ICustomerStatisticService>();
            var statistics = await service.GetCustomerStatisticByFilter(new CustomerStatisticFilter());
            var asked = Calls;
            await ClientFactory.Instance.WebService.CallMethodAsync("SaveCustomerStatistics", new object[] { Enumerable.Range(1, 9)
                .Select(day => (CustomerStatisticDTO)new StatisticOfADay { CustomerI3D = day <= 7 ? 610 : 620, Day = day }).ToList() }, typeof(Response<CustomerStatisticDTO>));
            async Task<string> History(int customer, int page)
            {
                var read = (await service.GetCustomerStatisticHistoryByFilter(new CustomerStatisticPagingRequest { CustomerI3D = customer, Page = page, EntriesPerPage = 5 })).Data;
                return $"{string.Join(",", read.Result.Select(x => x.CustomerI3D))} {page} von {read.PageCount + (read.Count % 5 != 0 ? 1 : 0)}";
            }

            Assert.True(statistics.IsSuccess, statistics.Message);
            Assert.Single(asked);
            Assert.Equal(new[] { "610,610,610,610,610 1 von 2", "610,610 2 von 2", "620,620 1 von 1" }, new[] { await History(610, 1), await History(610, 2), await History(620, 1) });
        }

        /// <summary>A history entry as the server keeps it, one a day (the client's DTO carries the customer only).</summary>
        private sealed class StatisticOfADay : CustomerStatisticDTO
        {
            public int Day { get; set; }
        }

        /// <summary>
        /// The planned restart goes to the server as the agent's device data. The System Care Center as it opens (Days 0, without start
        /// time off) lists the devices whose scan sent their last boot time, of every customer; 30 days or more keeps the one booted 40
        /// days ago.
        /// </summary>
        [Fact]
        public async Task PlannedRestartIsSentWithTheDevicesData()
        {
            var devices = Get<IAssetManagementServerService>();
            var updated = await devices.UpdateAssetManagementDeviceRestart(new AssetManagementDeviceRestartUpdateDTO { I3D = 7, IsScheduleDeviceRestart = true });

            Assert.True(updated.IsSuccess, updated.Message);
            Assert.Equal(new[] { "SyncDeviceConnectionDataFromAgent" }, Calls);

            // As the Windows inventory saves its scans: the OS entry carries the boot time WMI gives.
            foreach (var (name, customer, bootedDaysAgo) in new (string, int, int?)[] { ("SRV-40", 62, 40), ("WS-2", 62, 2), ("WS-NONE", 62, null), ("FREMD-5", 63, 5) })
            {
                var os = new AssetManagementOSDTO { LastBootupTime = bootedDaysAgo.HasValue ? DateTime.Now.AddDays(-bootedDaysAgo.Value) : (DateTime?)null };
                await devices.SaveAssetManagementWmiInformationAsync(new AssetManagementWMIInformationDTO
                {
                    AssetManagementDeviceDTO = new[] { new AssetManagementDeviceDTO { ShortName = name } },
                    AssetManagementOSDTO = new List<AssetManagementOSDTO> { os }
                }, customer, null);
            }
            var overview = new RestartDevicesOverviewViewModel(null, Get<IMonJobService>(), Get<IMonConditionalAssignmentService>(), devices);

            await overview.Initialize();
            Assert.Equal(new[] { "SRV-40", "WS-2", "FREMD-5" }, overview.CustomerSiteDevicesChosen.Select(x => x.DeviceName));
            overview.Days = 30;
            Assert.Equal(new[] { "SRV-40" }, overview.CustomerSiteDevicesChosen.Select(x => x.DeviceName));
        }

        [Fact]
        public async Task DevicesHelpdeskTicketIsClosed()
        {
            var closed = await Get<IBradefenTicketService>().CloseHelpdesk(42);

            Assert.True(closed.IsSuccess, closed.Message);
            Assert.Equal(new[] { "CloseHelpdesk" }, Calls);
        }

        [Fact]
        public async Task CustomersCometClientsAreListedWithoutOtherCustomers()
        {
            var backup = Get<ICometBackupService>();
            await backup.SaveOrUpdateCometClients(new List<CometClientsDTO> { new CometClientsDTO { MspCustomerI3D = 64, Username = "anna" }, new CometClientsDTO { MspCustomerI3D = 65, Username = "ben" } });

            var clients = await backup.GetCometClients(new CometClientsFilter { MspCustomerI3D = 64 });

            Assert.True(clients.IsSuccess, clients.Message);
            Assert.Equal("anna", clients.Data.Single().Username);
        }

        /// <summary>
        /// A customer's backup totals in the Comet backup tree follow its site's last device down to zero: requested, then given its
        /// Comet GUID (the configured total falls to zero), then left without a backup record by a refresh (the installed total too).
        /// </summary>
        [Fact]
        public void BackupCustomerTotalsFallToZeroWithTheirLastDevice()
        {
            var device = new MspCustomerDevices { HasInstallationRequested = true };
            var site = new MspCustomerClient();
            var customer = new ManagedBackupClientsModel { MspCustomerClients = new ObservableCollection<MspCustomerClient> { site } };
            customer.SubscribeToUpdateEvents();
            site.DeviceKinds = new ObservableCollection<DeviceKinds> { new DeviceKinds { Devices = new ObservableCollection<MspCustomerDevices> { device } } };
            site.UpdateBackupInstalledCount();
            Assert.Equal(1, customer.BackupConfiguredCount);

            device.CometDeviceGuid = "5d1f0c2e-8a3b-4c6d-9e7f-0a1b2c3d4e5f";
            Assert.Equal(0, customer.BackupConfiguredCount);
            Assert.Equal(1, customer.BackupInstalledCount);

            device.CometDeviceGuid = null;
            Assert.Equal(0, customer.BackupInstalledCount);
        }

        [Fact]
        public async Task SupRemoInformationIsSaved()
        {
            var saved = await Get<ISupRemoService>().SaveOrUpdateSupRemoInformation(new List<SupRemoInformationDTO> { new SupRemoInformationDTO { RemoteID = "123 456 789" } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("123 456 789", saved.Data.Single().RemoteID);
        }
    }
}
