using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Castle.DynamicProxy;
using Castle.MicroKernel.Registration;
using DocuBoard.BL.InventoryServices;
using DocuBoard.BL.Mail;
using DocuBoard.BL.VariableWizard.Actions.SnmpInventory;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.SnmpInventory;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.Contracts.Bradefen.License;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.Contracts.SNMP.Contracts;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Interfaces;
using DocuBoard.Tests.Inventory;
using Bradefen.Data.WebServices.Accounts;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.Contracts.ZenvirixAgent;
using DocuBoard.Tests.Connection;
using Bradefen.Interfaces.ScheduledTask;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device;
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using TaldaLia.Bradefen.WebServices.Entities.License;
using Bradefen.Interfaces.License;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomSettings;
using TaldaLia.Bradefen.WebServices.Entities.ClickCounter;
using Bradefen.Data.WebServices.Mail;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.Windsor;
using DocuBoard.BL.VariableWizard.Actions.Inventory.ActiveDirectory;
using DocuBoard.BL.VariableWizard.Actions.Inventory.BackupSystem;
using DocuBoard.BL.VariableWizard.Actions.Inventory.PrinterCount;
using DocuBoard.BL.VariableWizard.Actions.WindowsInventory;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.BackupSystem;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Backup;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Contracts.Inventory.DataObjects;
using Bradefen.Interfaces.DocuBoard;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Newtonsoft.Json;
using DevExpress.Mvvm;
using DocuBoard.WPF.Views.SoftwareClassification;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// What the inventory wizards' end actions, the ribbon's screens and the settings dialog save.
    /// </summary>
    public class InventoryRibbonJobTests : BlTestBase
    {
        public InventoryRibbonJobTests(BradefenServerFixture fixture) : base(fixture)
        {
            // The end actions' images (010's ImageService) are not drawn here.
            Register(Component.For<IImageService>().Instance(new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IImageService>(new WizardEndActionRuleTests.NoImage())));
        }

        /// <summary>
        /// The Windows inventory wizard's end action, as the container builds it, on a host whose WMI cannot be
        /// read here (no inventory flag, no scan): the host's row ends with the failure instead of staying running; a host that is
        /// read (the browser answers its device) ends as a success, with and without its event-log row, each of two hosts
        /// renamed to its own machine's name; a device the server does not save ends as failed, without its event-log row.
        /// </summary>
        [Fact]
        public async Task WindowsScanOfAHostThatCannotBeReadEndsItsRow()
        {
            // As 005's installers register the end action and the inventory steps that NetworkBrowser runs.
            Install(new InventoryBaseInstaller());
            Register(Component.For<WindowsInventoryWizardEndAction>().LifestyleTransient());
            var action = Get<WindowsInventoryWizardEndAction>();
            action.OnOtherPagePushData(null, new InventoryWizardPageCustomerSelected(new AccountSearchItemDTO { I3D = 4 }));
            action.OnOtherPagePushData(null, new WindowsInventoryWizardData(new InventorySpeedingUpParameter(), new List<DeviceConnectionInformation> { new DeviceConnectionInformation { HostnameOrIpAddress = "127.0.0.1" } }));

            await action.RunAction();

            Assert.Equal(VariableWizardSuccessState.Error, action.PageResult.Parts.Single().SuccessState);
            Assert.Empty(Calls);

            foreach (var (eventLog, refused) in new[] { (false, false), (true, false), (false, true), (true, true) })
            {
                if (refused)
                {
                    ConnectionSettings("wrong");
                }

                var hosts = new List<DeviceConnectionInformation> { new DeviceConnectionInformation { HostnameOrIpAddress = "127.0.0.1" }, new DeviceConnectionInformation { HostnameOrIpAddress = "localhost" } };
                var read = new WindowsInventoryWizardEndAction(new ProxyGenerator().CreateInterfaceProxyWithoutTarget<INetworkBrowser>(new ReadHost()),
                    Get<IAssetManagementServerService>(), Get<IImageService>(), Get<IAssetManagementEventlogService>());
                read.OnOtherPagePushData(null, new InventoryWizardPageCustomerSelected(new AccountSearchItemDTO { I3D = 4 }));
                read.OnOtherPagePushData(null, new WindowsInventoryWizardData(new InventorySpeedingUpParameter { InventoryEventLog = eventLog }, hosts));
                await read.RunAction();
                var row = (refused ? VariableWizardSuccessState.Error : VariableWizardSuccessState.Success, eventLog && !refused ? 1 : 0);
                Assert.Equal(new[] { row, row }, read.PageResult.Parts.Select(x => (x.SuccessState, x.Parts.Count)));
                Assert.Equal(new[] { "ws-127.0.0.1", "ws-localhost" }, hosts.Select(x => x.HostnameOrIpAddress));
            }
        }

        private sealed class ReadHost : IInterceptor
        {
            public void Intercept(IInvocation invocation) => invocation.ReturnValue = Task.FromResult<IList<DocuBoard.Common.Helper.Result<AssetManagementWMIInformationDTO>>>(new[]
            {
                DocuBoard.Common.Helper.Result<AssetManagementWMIInformationDTO>.AsSuccess(
                    new AssetManagementWMIInformationDTO { AssetManagementDeviceDTO = new[] { new AssetManagementDeviceDTO { ShortName = "ws-" + ((List<string>)invocation.Arguments[2])[0] } } })
            });
        }

        /// <summary>
        /// The Windows inventory's event-log step, as the container builds it, run for another machine (whose registry
        /// cannot be read here) reports none of this machine's event logs as that machine's.
        /// </summary>
        [Fact]
        public async Task EventLogStepForAnotherMachineDoesNotReportThisMachinesLogs()
        {
            Install(new InventoryBaseInstaller());
            const string localLog = @"SYSTEM\CurrentControlSet\Services\EventLog\DocuBoardTestLog";
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(localLog).Dispose();
            try
            {
                var read = await Get<DocuBoard.Inventory.Implementation.Software.EventlogProtocolInventoryHelper>().InventoryData(
                    new DocuBoard.Inventory.Implementation.ManagementScopeHelper("", "", "", "192.0.2.1"), new AssetManagementWMIInformationDTO(), System.Threading.CancellationToken.None);

                Assert.True(read.IsSuccess);
                Assert.Empty(read.Data.AssetManagementDeviceEventLogTypeDtos);
            }
            finally
            {
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(localLog);
            }
        }

        /// <summary>
        /// A device the Windows inventory read, saved with the customer and site chosen in the wizard as its end
        /// action saves it (each run anew, with the machine's DeviceGuid), is listed under that customer's site, once; another
        /// machine with its own DeviceGuid and the same placeholder BIOS serial is listed beside it, and so are two machines
        /// scanned without a DeviceGuid (UniqueGuidGenerator's registry read failed), the first found again by its serial and
        /// name on its next run; a machine scanned once without its DeviceGuid, then renamed, is found by it.
        /// </summary>
        [Fact]
        public async Task InventoriedDeviceIsListedUnderTheChosenCustomersSite()
        {
            var devices = Get<IAssetManagementServerService>();
            var guid = System.Guid.NewGuid();
            AssetManagementWMIInformationDTO Scan(System.Guid? machine, string name) => new AssetManagementWMIInformationDTO { AssetManagementDeviceDTO = new[]
                { new AssetManagementDeviceDTO { ShortName = name, LongName = name + ".lab.local", DeviceGuid = machine, SerialNumber = "To be filled by O.E.M." } } };

            var saved = await devices.SaveAssetManagementWmiInformationAsync(Scan(guid, "ws-136"), 136, 137);
            await devices.SaveAssetManagementWmiInformationAsync(Scan(guid, "ws-136"), 136, 137);
            var other = await devices.SaveAssetManagementWmiInformationAsync(Scan(System.Guid.NewGuid(), "ws-137"), 136, 137);
            var withoutGuid = await devices.SaveAssetManagementWmiInformationAsync(Scan(null, "ws-138"), 136, 137);
            var secondWithoutGuid = await devices.SaveAssetManagementWmiInformationAsync(Scan(null, "ws-139"), 136, 137);
            await devices.SaveAssetManagementWmiInformationAsync(Scan(null, "ws-138"), 136, 137);
            var renamedGuid = System.Guid.NewGuid();
            var renamed = await devices.SaveAssetManagementWmiInformationAsync(Scan(renamedGuid, "ws-140"), 136, 137);
            await devices.SaveAssetManagementWmiInformationAsync(Scan(null, "ws-140"), 136, 137);
            await devices.SaveAssetManagementWmiInformationAsync(Scan(renamedGuid, "ws-141"), 136, 137);

            var listed = await devices.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter { CustomerI3D = 136, CustomerSiteI3D = 137 });
            Assert.Equal(new[] { (saved.I3D, "ws-136"), (other.I3D, "ws-137"), (withoutGuid.I3D, "ws-138"), (secondWithoutGuid.I3D, "ws-139"),
                (renamed.I3D, "ws-141") },
                listed.Data.Select(x => (x.I3D, x.ShortName)));
        }

        /// <summary>
        /// The whole-network wizard's backup pages answer another backup page's data with their own
        /// (as BackupSystemInventoryViewModel does); the push ends, and each page's end action keeps its own page's data.
        /// </summary>
        [Fact]
        public void BackupPagesAnsweringEachOthersDataLeaveEachEndActionWithItsOwnPage()
        {
            Register(Component.For<BackupSystemInventoryWizardEndAction>().LifestyleTransient());
            var products = new[] { SupportedBackupProducts.Veeam, SupportedBackupProducts.Acronis, SupportedBackupProducts.Symantec };
            var pages = products.Select(product => new AnsweringBackupPage(product)).ToList();
            var chain = pages[0].StartConfigure;
            foreach (var page in pages)
            {
                chain = (page == pages[0] ? chain : chain.NextPage(page)).ConfigureActions.AddEndAction(Get<BackupSystemInventoryWizardEndAction>()).EndConfigureActions();
            }

            _ = new DocuBoard.BL.VariableWizard.VariableWizard(chain.EndConfigure(), "Netzwerk-Gesamtscan");
            pages[1].Push();

            Assert.Equal(products, pages.Select(page => JsonConvert.DeserializeObject<SerializableEndActionBackupSystem>(((VariableWizardEndAction)page.VariableWizardActions.Single()).ToSerializableEndAction().Item2).BackupData.BackupProduct).ToArray());
        }

        private sealed class AnsweringBackupPage : VariableWizardPage
        {
            private readonly SupportedBackupProducts _product;

            public AnsweringBackupPage(SupportedBackupProducts product) : base(null, product.ToString())
            {
                _product = product;
            }

            public void Push() => PushData(new BackupSystemInventoryWizardData(new List<BackupDatabase>(), _product));

            protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
            {
                if (wizardData is BackupSystemInventoryWizardData && sender != this)
                {
                    Push();
                }
            }
        }

        /// <summary>
        /// The SNMP wizard's end action, as the container builds it, scans the range's one
        /// agent (on 127.0.0.1) and saves what the agent answered for the chosen customer: a router
        /// (forwarding; the agent answers the bridge and Printer MIB OIDs noSuchObject, which is no
        /// value) is typed a router.
        /// </summary>
        [Fact]
        public async Task SnmpScanOfARangeIsSavedForTheCustomer()
        {
            // As 005's installers register the end action and the inventory logger; INetworkBrowser is NetworkBrowser.
            Register(Component.For<IInventoryLogger>().ImplementedBy<InventoryLogger>(),
                     Component.For<SnmpInventoryWizardEndAction>().LifestyleTransient());
            var action = Get<SnmpInventoryWizardEndAction>();
            action.OnOtherPagePushData(null, new InventoryWizardPageCustomerSelected(new AccountSearchItemDTO { I3D = 4 }));
            action.OnOtherPagePushData(null, new SnmpInventoryWizardData(new List<SnmpRangeViewModel> { new SnmpRangeViewModel { RangeFrom = "127.0.0.1", RangeTo = "127.0.0.1", Community = "public" } }, new List<ExcludedIpViewModel>(), null));

            using (new LoopbackSnmpAgent(new Dictionary<string, byte[]>
            {
                { "1.3.6.1.2.1.1.5.0", LoopbackSnmpAgent.Text("rt01.lab.local") },
                { "1.3.6.1.2.1.1.2.0", LoopbackSnmpAgent.Text("1.3.6.1.4.1.9.1.516") },
                { "1.3.6.1.2.1.1.6.0", LoopbackSnmpAgent.Text("Serverraum") },
                { "1.3.6.1.2.1.4.1.0", LoopbackSnmpAgent.Integer(1) }
            }))
            {
                await action.RunAction();
            }

            Assert.Equal(VariableWizardSuccessState.Success, action.PageResult.Parts.Single().SuccessState);
            var saved = (await Get<IAssetManagementSnmpService>().GetAllAssetManagementSnmpDetailByCustomer(4)).Data.Single();
            Assert.Equal(new[] { "rt01", "1.3.6.1.4.1.9.1.516", "Serverraum", "127.0.0.1", "Router" }, new[] { saved.DeviceName, saved.DeviceOID, saved.Location, saved.IPAddress, saved.DeviceType });
        }

        /// <summary>
        /// The SQL inventory's end action saves each server, then its instances with the saved server's I3D
        /// (MsSqlInventoryWizardEndAction); the server's tree node lists its own instances, not another server's.
        /// </summary>
        [Fact]
        public async Task SqlServerInventoryIsSaved()
        {
            var service = Get<IAssetManagementSqlServerService>();
            var saved = await service.SaveAssetManagementSqlServer(new AssetManagementSQLServerDTO { DeviceName = "sql1", CustomerI3D = 4 });
            var other = await service.SaveAssetManagementSqlServer(new AssetManagementSQLServerDTO { DeviceName = "sql2", CustomerI3D = 5 });
            await service.SaveAssetManagementSqlInstance(new AssetManagementSQLInstanceDTO { InstanceName = "MSSQLSERVER", SQLServerI3D = saved.Data.I3D });
            await service.SaveAssetManagementSqlInstance(new AssetManagementSQLInstanceDTO { InstanceName = "BACKUP", SQLServerI3D = saved.Data.I3D });
            await service.SaveAssetManagementSqlInstance(new AssetManagementSQLInstanceDTO { InstanceName = "SQLEXPRESS", SQLServerI3D = other.Data.I3D });

            // As SQLServerTreeItemViewModel lists the server's instances.
            var instances = await service.GetAllAssetManagementSqlInstanceBySqlServer(saved.Data.I3D);

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("sql1", saved.Data.DeviceName);
            Assert.NotEqual(0, saved.Data.I3D);
            Assert.Equal(new[] { "MSSQLSERVER", "BACKUP" }, instances.Data.Select(x => x.InstanceName));
        }

        [Fact]
        public async Task DnsServerInventoryIsSaved()
        {
            var saved = await Get<IAssetManagementServerService>().SaveAssetManagementDnsServer(new AssetManagementDNSServerDTO { IPAddress = "10.0.0.2" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("10.0.0.2", saved.Data.IPAddress);
        }

        /// <summary>
        /// The AD inventory's end action on a domain that cannot be read here (no domain controller answers): the run
        /// ends as an error and the customer's stored directory stays.
        /// </summary>
        [Fact]
        public async Task AdInventoryOfADomainThatCannotBeReadKeepsTheStoredDirectory()
        {
            var adServers = Get<IAssetManagementAdServerService>();
            await adServers.SaveAssetManagementAdOrganizationalUnit(new AssetManagementADOrganizationalUnitDTO { Name = "ou7", CustomerI3D = 7 });
            // ActiveDirectoryService, which Mono cannot load, only takes the credentials before the read fails.
            var action = new ActiveDirectoryInventoryWizardEndAction(Get<IImageService>(),
                new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IActiveDirectoryService>(new WizardEndActionRuleTests.NoImage()), adServers);
            action.OnOtherPagePushData(null, new InventoryWizardPageCustomerSelected(new AccountSearchItemDTO { I3D = 7 }));
            action.OnOtherPagePushData(null, new InventoryWizardPageDomainLoginSelected("lab.invalid", "admin", "pw", true));

            await action.RunAction();

            Assert.Equal(VariableWizardSuccessState.Error, action.PageResult.SuccessState);
            Assert.Equal(new[] { "ou7" }, (await adServers.GetAllAssetManagementAdOrganizationalUnitsByCustomer(7)).Data.Result.Select(x => x.Name));
        }

        /// <summary>
        /// The backup inventory's end action loads its product's query and asks the product's database (none listens
        /// here): the database's row ends with the database's error and the action finishes.
        /// </summary>
        [Fact]
        public async Task BackupInventoryOfADatabaseThatCannotBeReachedEndsItsRow()
        {
            Register(Component.For<BackupSystemInventoryWizardEndAction>().LifestyleTransient());
            var action = Get<BackupSystemInventoryWizardEndAction>();
            action.OnOtherPagePushData(null, new InventoryWizardPageCustomerSelected(new AccountSearchItemDTO { I3D = 4 }));
            var database = new BackupDatabase { Server = new AssetManagementSQLDatabaseSearchResultDTO { DeviceName = "127.0.0.1", InstanceName = "127.0.0.1", DatabaseName = "VeeamBackup" }, Port = "1", Username = "sa", Password = "pw" };
            action.OnOtherPagePushData(null, new BackupSystemInventoryWizardData(new List<BackupDatabase> { database }, SupportedBackupProducts.Veeam));

            await action.RunAction();

            Assert.Equal(VariableWizardSuccessState.Error, action.PageResult.Parts.Single().Parts.Single().SuccessState);
            Assert.Empty(Calls);
        }

        /// <summary>
        /// The printer counter wizard fills in the customer's SNMP printers, not its router (as PrinterCountInventoryViewModel.AutoFill
        /// asks); its end action reads the chosen counter from each printer's agent with the printer's community and saves it for
        /// the printer and the customer; a printer's tree node reads back its own counter.
        /// </summary>
        [Fact]
        public async Task PrinterCounterIsReadAndSavedForThePrinterAndTheCustomer()
        {
            const string totalPagesOid = "1.3.6.1.2.1.43.10.2.1.4.1.1";
            var snmp = Get<IAssetManagementSnmpService>();
            foreach (var (name, type) in new[] { ("Drucker EG", DBConstants.ASSET_TYPE_PRINTER), ("Drucker OG", DBConstants.ASSET_TYPE_PRINTER), ("Router", "Router") })
            {
                await snmp.SaveAssetManagementSnmpDetail(new AssetManagementSNMPDetailDTO { CustomerI3D = 33, DeviceName = name, DeviceType = type, IPAddress = "127.0.0.1" });
            }

            var printers = (await snmp.GetAllAssetManagementSnmpDetailByFilter(new GetAllAssetManagementSNMPDetailByCustomerRequest
            {
                Filter = new AssetManagementSNMPDetailFilter { CustomerI3Ds = new List<int?> { 33 }, DeviceTypes = new List<string> { DBConstants.ASSET_TYPE_PRINTER } }
            })).Data;
            Register(Component.For<PrinterCountWizardEndAction>().LifestyleTransient());
            var action = Get<PrinterCountWizardEndAction>();
            action.OnOtherPagePushData(null, new InventoryWizardPageCustomerSelected(new AccountSearchItemDTO { I3D = 33 }));
            var ranges = printers.Select(x => new PrinterCountRange(null) { PrinterI3D = x.I3D, DeviceName = x.DeviceName, IPAddress = x.IPAddress, Community = "druck" }).ToList();
            ranges.ForEach(x => x.SelectedConfigs.Add(new PrinterCounterModelConfiguration { Mode = PrinterCounterMode.BlackAndWhite, CounterOID = totalPagesOid }));
            action.OnOtherPagePushData(null, new PrinterCountWizardData(ranges));

            using (new LoopbackSnmpAgent(new Dictionary<string, byte[]> { { totalPagesOid, LoopbackSnmpAgent.Counter32(48213) } }, "druck"))
            {
                await action.RunAction();
            }

            Assert.Equal(new[] { "Drucker EG", "Drucker OG" }, printers.Select(x => x.DeviceName));
            var saved = (await Get<IAssetManagementServerService>().GetClickCounterByPrinterId(printers[0].I3D)).Data.Single();
            Assert.Equal(new object[] { printers[0].I3D, 33, "48213" }, new object[] { saved.PrinterI3D, saved.CustomerI3D, saved.CounterValue });
        }

        [Fact]
        public async Task DeletedScheduledTaskLeavesTheTaskList()
        {
            var tasks = Get<IScheduledTaskService>();
            var saved = (await tasks.SaveOrUpdateScheduledTasks(new List<StoredScheduledTaskDTO> { new StoredScheduledTaskDTO { Name = "Inventur" }, new StoredScheduledTaskDTO { Name = "Druckzähler" } })).Data;

            await tasks.DeleteScheduledTasks(new StoredScheduledTaskFilter { I3Ds = new List<int> { saved[0].I3D } });

            Assert.Equal(new[] { "Druckzähler" }, (await tasks.GetScheduledTaskPreviews(new StoredScheduledTaskFilter())).Data.Select(x => x.Name));
        }

        /// <summary>
        /// The screen lists the software the inventories sent, each once (two devices of two customers have the editor).
        /// Two products are classified, then one's classification is removed and the other unflagged (as
        /// SoftwareClassificationViewModel saves): the other alone stays classified, once, unflagged.
        /// </summary>
        [Fact]
        public async Task SoftwareIsClassified()
        {
            var devices = Get<IAssetManagementServerService>();
            await devices.SaveAssetManagementWmiInformationAsync(new AssetManagementWMIInformationDTO
            {
                AssetManagementDeviceDTO = new[] { new AssetManagementDeviceDTO { ShortName = "ws-361" } },
                AssetManagementApplicationDTO = new[] { new AssetManagementApplicationDTO { DisplayName = "Texteditor 7", Publisher = "Nordsoft" }, new AssetManagementApplicationDTO { DisplayName = "Packer 9", Publisher = "Packwerk" } }
            }, 36, null);
            await devices.SaveAssetManagementWmiInformationAsync(new AssetManagementWMIInformationDTO
            {
                AssetManagementDeviceDTO = new[] { new AssetManagementDeviceDTO { ShortName = "ws-362" } },
                AssetManagementApplicationDTO = new[] { new AssetManagementApplicationDTO { DisplayName = "Texteditor 7", Publisher = "Nordsoft" } }
            }, 136, null);
            // The software the screen loads (LoadCommandImpl), of these two publishers.
            var software = (await devices.GetAllApplicationsLite()).Data.Where(x => x.Publisher == "Nordsoft" || x.Publisher == "Packwerk");

            var classifications = Get<ISoftwareClassificationService>();
            var saved = await classifications.SetClassification(new AssetManagementApplicationClassificationProductsDTO { Product = "Texteditor 7", IsDsgvoRelevant = true });
            await classifications.SetClassification(new AssetManagementApplicationClassificationProductsDTO { Product = "Packer 9", IsDsgvoRelevant = true });

            await classifications.RemoveClassification((await classifications.GetAllClassifiedProducts()).Data.Single(x => x.Product == "Texteditor 7"));
            // The screen's own unflag of the selected product; its load holds a WPF message box, so the product has no loaded
            // entry there and the unflag saves one at once.
            var screen = new SoftwareClassificationViewModel(Get<IAssetManagementServerService>(), classifications, null, null);
            screen.SelectedSoftware.Add(new ClassificationSoftwareViewModel(new AssetManagementApplicationLiteDTO { DisplayName = "Packer 9" }, null, true));
            await ((AsyncCommand)screen.UnflagAsDsgvo).ExecuteAsync(null);
            var products = (await classifications.GetAllClassifiedProducts()).Data;

            Assert.Equal(new[] { ("Packer 9", "Packwerk"), ("Texteditor 7", "Nordsoft") }, software.Select(x => (x.DisplayName, x.Publisher)).OrderBy(x => x.DisplayName));
            Assert.True(saved.IsSuccess, saved.Message);
            Assert.True(saved.Data.IsDsgvoRelevant);
            Assert.DoesNotContain(products, x => x.Product == "Texteditor 7");
            Assert.False(products.Single(x => x.Product == "Packer 9").IsDsgvoRelevant);
        }

        /// <summary>A licence container saved for a customer is among the containers the licence management loads for that customer.</summary>
        [Fact]
        public async Task LicenceContainerSavedForACustomerIsLoadedForIt()
        {
            var licences = Get<IAssetManagementLicenseService>();
            await licences.SaveOrUpdateAssetManagementLicenseContainer(new List<AssetManagementLicenseContainerDTO> { new AssetManagementLicenseContainerDTO { Name = "Office", CustomerI3D = 37 }, new AssetManagementLicenseContainerDTO { Name = "Adobe", CustomerI3D = 38 } });

            var containers = await licences.GetAssetManagementLicenseContainerByFilter(new AssetManagementLicenseContainerFilter { CustomerI3Ds = new List<int> { 37 } });

            Assert.Equal(new[] { "Office" }, containers.Data.Select(x => x.Name));
        }

        [Fact]
        public async Task DriverIsSavedInTheDriverDepot()
        {
            var saved = await Get<IDriverDepotService>().SaveOrUpdateDriverDepotDriver(new AssetManagementDriverDepotDriverDTO { Name = "HP UPD" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("HP UPD", saved.Data.Name);
        }

        /// <summary>Without the documentation report group the PDF is not asked for.</summary>
        [Fact]
        public async Task ReportFailsWhenTheReportGroupCannotBeRead()
        {
            ConnectionSettings("wrong");

            var pdf = await Get<IReportService>().CreateReportAsPdf(1, new DocumentationReportParameters(4));

            Assert.True(pdf.IsError);
            Assert.DoesNotContain("GetReportPdfStream", Calls);
        }

        /// <summary>
        /// The analysis saves a customer's folders with their permissions and its devices' local groups beside another
        /// customer's, a new run deleting the device's groups it did not save; the browse screen lists the customer's share
        /// roots, devices with their OS and local groups (AuthorisationAnalysisViewModel) and a device's folders with the
        /// permissions of those that have their own, a folder without taking the nearest above it that has (DeviceTreeItem).
        /// </summary>
        [Fact]
        public async Task FolderInformationOfTheAuthorisationAnalysisIsSaved()
        {
            var folders = Get<IAssetManagementFolderService>();
            var server = Get<IAssetManagementServerService>();
            var fs1 = (await server.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 6, ShortName = "fs1" } })).Data.I3D;
            var fs2 = (await server.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 6, ShortName = "fs2" } })).Data.I3D;
            var fs9 = (await server.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 106, ShortName = "fs9" } })).Data.I3D;
            var saved = await folders.SaveAssetManagementFolderInformations(new List<AssetManagementFolderInformationDTO>
            {
                new AssetManagementFolderInformationDTO { FolderName = "Daten", FolderPath = @"\\fs1\Daten", CustomerI3D = 6, DeviceI3D = fs1, IsShareRoot = true, PermissionsNotEqualToParent = true,
                    FolderPermissions = new List<AssetManagementFolderPermissionDTO> { new AssetManagementFolderPermissionDTO { AccountSid = "S-1-1-0" } } },
                new AssetManagementFolderInformationDTO { FolderName = "Lohn", FolderPath = @"\\fs1\Daten\Lohn", CustomerI3D = 6, DeviceI3D = fs1, PermissionsNotEqualToParent = true,
                    FolderPermissions = new List<AssetManagementFolderPermissionDTO> { new AssetManagementFolderPermissionDTO { AccountSid = "S-1-5-21-7-512" }, new AssetManagementFolderPermissionDTO { AccountSid = "S-1-5-32-544" } } },
                new AssetManagementFolderInformationDTO { FolderName = "2024", FolderPath = @"\\fs1\Daten\Lohn\2024", CustomerI3D = 6, DeviceI3D = fs1, FolderPermissions = new List<AssetManagementFolderPermissionDTO>() },
                new AssetManagementFolderInformationDTO { FolderName = "Scans", FolderPath = @"\\fs2\Scans", CustomerI3D = 6, DeviceI3D = fs2, IsShareRoot = true }
            });
            await folders.SaveAssetManagementFolderInformations(new List<AssetManagementFolderInformationDTO> { new AssetManagementFolderInformationDTO { FolderName = "Privat", FolderPath = @"\\fs9\Privat", CustomerI3D = 106, DeviceI3D = fs9, IsShareRoot = true } });
            await server.SaveOrUpdateLocalGroup(new AssetManagementLocalGroupDTO(null) { Name = "Gäste", DeviceI3D = fs1 });
            await server.SaveOrUpdateLocalGroup(new AssetManagementLocalGroupDTO(null) { Name = "Privat", DeviceI3D = fs9 });
            var run = new List<int>();
            foreach (var name in new[] { "Administratoren", "Benutzer" })
            {
                run.Add((await server.SaveOrUpdateLocalGroup(new AssetManagementLocalGroupDTO(null) { Name = name, DeviceI3D = fs1 })).Data.I3D);
            }

            await server.DeleteLocalGroupListByFilter(new AssetManagementLocalGroupFilter { DeviceI3Ds = new List<int> { fs1 }, NotContainsI3Ds = run });

            var roots = await folders.GetFolderInformationShortListByFilter(new AssetManagementFolderInformationFilter { CustomerI3D = 6, IsShareRoot = true });
            var devices = await folders.GetFolderInformationDeviceI3DsByCustomer(new List<int> { 6 });
            var rows = await server.GetAssetManagementDeviceWithOsList(new AssetManagementDeviceWithOsFilter { I3Ds = devices.Data });
            var groups = await server.GetLocalGroupListByFilter(new AssetManagementLocalGroupFilter { CustomerI3Ds = new List<int> { 6 } });
            var ofDevice = (await folders.GetFolderInformationShortListByFilter(new AssetManagementFolderInformationFilter { DeviceI3D = fs1 })).Data;
            var permissions = await folders.GetAssetManagementFolderPermissionByFilter(new AssetManagementFolderPermissionFilter { FolderI3Ds = ofDevice.Where(x => x.PermissionsNotEqualToParent).Select(x => x.I3D).ToList() });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal(new[] { "Daten", "Lohn", "2024", "Scans" }, saved.Data.Select(x => x.FolderName));
            Assert.Equal(new[] { @"\\fs1\Daten", @"\\fs2\Scans" }, roots.Data.Select(x => x.FolderPath));
            Assert.Equal(new[] { fs1, fs2 }, devices.Data);
            Assert.Equal(new[] { "fs1", "fs2" }, rows.Data.Select(x => x.ShortName));
            Assert.All(rows.Data, row => Assert.Empty(row.ReportedOsList));
            Assert.Equal(new[] { "Administratoren", "Benutzer" }, groups.Data.Select(x => x.Name));
            Assert.Equal(new[] { @"\\fs1\Daten", @"\\fs1\Daten\Lohn", @"\\fs1\Daten\Lohn\2024" }, ofDevice.Select(x => x.FolderPath));
            Assert.Equal(ofDevice[1].I3D, ofDevice[2].ParentI3DWithPermissions);
            Assert.Equal(new[] { (ofDevice[0].I3D, "S-1-1-0"), (ofDevice[1].I3D, "S-1-5-21-7-512"), (ofDevice[1].I3D, "S-1-5-32-544") }, permissions.Data.Result.Select(x => (x.FolderI3D, x.AccountSid)));
        }

        /// <summary>
        /// The browse screen's folder list (AuthorisationAnalysis.Old): a folder chosen while the permissions of the one
        /// chosen before are still on their way shows its own permissions only, whichever answer comes last.
        /// </summary>
        [Fact]
        public async Task AFolderChosenWhileTheLastLoadsShowsItsOwnPermissionsOnly()
        {
            var answers = new Dictionary<object, TaskCompletionSource<DocuBoard.Common.Helper.Result<AssetManagementFolderPermissionResponseDTO>>> { [1] = new(), [2] = new() };
            var screen = new DocuBoard.WPF.Views.AuthorisationAnalysis.Old.AuthorisationAnalysisViewModel(
                new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IAssetManagementServerService>(new FolderPermissions(answers)));

            var first = screen.LoadFolderPermmsions(new AssetManagementFolderInformationDTO { I3D = 1 });
            var second = screen.LoadFolderPermmsions(new AssetManagementFolderInformationDTO { I3D = 2 });
            foreach (var (folder, load, sid) in new[] { (2, second, "S-1-5-32-544"), (1, first, "S-1-1-0") })
            {
                answers[folder].SetResult(DocuBoard.Common.Helper.Result<AssetManagementFolderPermissionResponseDTO>.AsSuccess(new AssetManagementFolderPermissionResponseDTO
                {
                    Result = new List<AssetManagementFolderPermissionDTO> { new AssetManagementFolderPermissionDTO { AccountSid = sid } }
                }));
                await load;
            }

            Assert.Equal(new[] { "S-1-5-32-544" }, screen.FolderPermissions.Select(x => x.AccountSid));
        }

        private sealed class FolderPermissions : IInterceptor
        {
            private readonly Dictionary<object, TaskCompletionSource<DocuBoard.Common.Helper.Result<AssetManagementFolderPermissionResponseDTO>>> _answers;

            public FolderPermissions(Dictionary<object, TaskCompletionSource<DocuBoard.Common.Helper.Result<AssetManagementFolderPermissionResponseDTO>>> answers) => _answers = answers;

            public void Intercept(IInvocation invocation) =>
                invocation.ReturnValue = _answers[((AssetManagementFolderPermissionFilter)invocation.Arguments[0]).FolderI3D].Task;
        }

        [Fact]
        public async Task DesignSettingsAreSaved()
        {
            var saved = await Get<IAssetManagementServerService>().SaveOrUpdateCustomBrimeVanDesignSettings(new CustomBrimeVanDesignSettingsDTO { UseCustomCompanyLogo = true });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.True(saved.Data.UseCustomCompanyLogo);
        }

        [Fact]
        public async Task AgentPersonalizationIsSaved()
        {
            var saved = await Get<IZenvirixAgentPersonalizationSettingsService>().SaveOrUpdateZenvirixAgentPersonalizationSettings(new ZenvirixAgentPersonalizationSettingsDTO { CompanyColor = "#004080" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("#004080", saved.Data.CompanyColor);
        }

        /// <summary>
        /// The mail settings and the Active Directory settings (saved twice, as the settings page saves each change) are read
        /// back as last saved.
        /// </summary>
        [Fact]
        public async Task MailSettingsAreSavedAndReadBack()
        {
            var saved = await Get<IMailSettingsService>().UpdateMailSettings(new MailSettingsDTO { FontFamily = "Arial" });
            var activeDirectory = Get<IActiveDirectorySettingsService>();
            activeDirectory.SaveActiveDirectorySettings(new ActiveDirectorySettings { MarkActiveDirectoryUsersAfterNDays = 30, MarkActiveDirectoryComputersAfterNDays = 60 });
            activeDirectory.SaveActiveDirectorySettings(new ActiveDirectorySettings { MarkActiveDirectoryUsersAfterNDays = 45, MarkActiveDirectoryComputersAfterNDays = 90 });

            var activeDirectorySettings = activeDirectory.GetActiveDirectorySettings();

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Arial", (await Get<IMailSettingsService>().GetMailSettings()).Data.FontFamily);
            Assert.Equal((45, 90), (activeDirectorySettings.MarkActiveDirectoryUsersAfterNDays, activeDirectorySettings.MarkActiveDirectoryComputersAfterNDays));
        }

        /// <summary>
        /// The integration settings are saved and read back: the SupRemo settings, the Bradefen web service's address
        /// and customer sync, and the own packages' address of the portal settings.
        /// </summary>
        [Fact]
        public async Task IntegrationSettingsAreSavedAndReadBack()
        {
            var settings = Get<IAppSettingsService>();
            var packages = Get<IPackageManagerService>();
            var saved = await Get<ISupRemoService>().SaveOrUpdateSupRemoSettings(new SupRemoSettingsDTO { AllowSetOwnPassword = true });
            await settings.SaveOrUpdateBradefenWebServiceUrl("https://bradefen.nordwind.de/ws");
            await settings.SaveOrUpdateBradefenCustomerSyncIsEnabled(true);
            await packages.SetDeployablePackagesOwnPackageUrl(@"\\srv-01\Pakete");

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.True(saved.Data.AllowSetOwnPassword);
            Assert.Equal("https://bradefen.nordwind.de/ws", await settings.GetBradefenWebServiceUrl());
            Assert.True(await settings.GetIsBradefenCustomerSyncEnabled());
            Assert.Equal(@"\\srv-01\Pakete", (await packages.GetDeployablePackagesOwnPackageUrl()).Data);
            await settings.SaveOrUpdateBradefenCustomerSyncIsEnabled(false);
        }
    }
}
