using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using AutoMapper;
using Bradefen.Controls.Documentation.Add;
using Bradefen.Controls.Documentation.VariableTemplates.Base;
using ConditionType = Bradefen.Controls.Documentation.Entities.DocumentationPageVariableConditionType;
using VariableCondition = Bradefen.Controls.Documentation.Entities.DocumentationPageVariableCondition;
using DocumentationPage = Bradefen.Controls.Documentation.Entities.DocumentationPage;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.CustomCategory.Filter;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Monitoring.Partners;
using Bradefen.Data.WebServices.Monitoring.Processes;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.RMMMonitoring.RMMAgent;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.DeviceManagement;
using DocuBoard.Contracts.Bradefen.Documentation;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.Contracts.Bradefen.NMap;
using DocuBoard.Contracts.Bradefen.RMMAgent;
using DocuBoard.Contracts.Inventory;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.Tests.Connection;
using DocuBoard.WPF.Implementations.DirectNow;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Utilities.AutoMapper;
using DocuBoard.WPF.Views.DataExplorer.ProcessTreeView.DataTable;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.AD;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan;
using DocuBoard.WPF.Views.NetworkScan.NMapScan;
using Simple.DotNMap;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Network.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using TaldaLia.Bradefen.WebServices.RestRequests;
using TaldaLia.Bradefen.WebServices.RestRequests.DeviceManagement;
using TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// The inventory tree's reads and documentation saves.
    /// </summary>
    public class InventoryTreeJobTests : BlTestBase
    {
        public InventoryTreeJobTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        /// <summary>
        /// The tree's customer search finds saved customers by name, among them those added in the customer
        /// administration.
        /// </summary>
        [Fact]
        public async Task CustomerSearchFindsTheSavedCustomerByName()
        {
            var customers = Get<ICustomerService>();
            var accounts = Get<IAccountService>();
            await customers.SaveCustomer(new CustomerDTO { Name = "Elektro Nord", Matchcode = "ELNO" });
            await customers.SaveCustomer(new CustomerDTO { Name = "Bäckerei Süd", Matchcode = "BASU" });
            var added = (await accounts.CreateNewAccount(new CreateNewAccountRequest { MixMode = true, DefaultAccountType = AccountTypeKind.Customer })).Data;
            added.Name = "Elektro Nordost";
            await accounts.SaveAccount(new SaveAccountRequest { Account = added, MixMode = true });

            var found = await customers.SearchCustomersWithAssetManagementEntrys("elektro nord");

            Assert.Equal(new[] { "Elektro Nord", "Elektro Nordost" }, found.Data.Select(x => x.Name).OrderBy(name => name));
        }

        [Fact]
        public async Task AllCustomersDeviceOverviewAsksTheServer()
        {
            var overview = await Get<IInventoryAllCustomersDashboardService>().GetAllCustomerDevicesOverview(new InventoryAllCustomerDevicesListFilter());

            Assert.True(overview.IsSuccess, overview.Message);
            Assert.Equal(new[] { "GetAllCustomerDevices" }, Calls);
        }

        /// <summary>
        /// A customer domain's whois reply with technical contact names, e-mails and phones but no fax line gives its contacts.
        /// </summary>
        [Fact]
        public void WhoisReplyWithoutAFaxLineGivesTheDomainsContacts()
        {
            var reply = new Whois.Domain.WhoisRecord("example.com", "whois.example", new System.Collections.ArrayList
            {
                "Domain Name: EXAMPLE.COM", "Technical Contact Name: Anna Admin", "Technical Contact Email: anna@example.com", "Technical Contact Phone: +49.301234567"
            });

            var domain = DocuBoard.BL.DomainWhois.Extensions.WhoisRecordExtensions.TrimWhoisResult(reply);

            Assert.Equal(new[] { ("Anna Admin", "anna@example.com", "+49.301234567") }, domain.DomainContacts.Select(x => (x.ContactName, x.ContactEmail, x.ContactPhone)));
        }

        /// <summary>
        /// The dashboard of a customer added in the customer administration (found in the tree) shows that customer, read
        /// by its number as the patch tab reads it, and the customer's devices only.
        /// </summary>
        [Fact]
        public async Task CustomerDashboardListsTheCustomersDevicesOnly()
        {
            var service = Get<IAssetManagementServerService>();
            var accounts = Get<IAccountService>();
            await service.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 10, ShortName = "pc-10" } });
            await service.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 11, ShortName = "pc-11" } });
            foreach (var name in new[] { "Tischlerei West", "Tischlerei Ost" })
            {
                var added = (await accounts.CreateNewAccount(new CreateNewAccountRequest { MixMode = true, DefaultAccountType = AccountTypeKind.Customer })).Data;
                added.Name = name;
                await accounts.SaveAccount(new SaveAccountRequest { Account = added, MixMode = true });
            }

            var devices = await service.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter { CustomerI3D = 10 });
            var customer = await Get<ICustomerService>().GetCustomerByI3D((await Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys("Tischlerei West")).Data.Single().I3D);

            Assert.Equal(new[] { "pc-10" }, devices.Data.Select(x => x.ShortName));
            Assert.Equal("Tischlerei West", customer.Data.Name);
        }

        /// <summary>
        /// The tree's Windows and Mac nodes list the devices of their customer's site (DeviceTypWindowsTreeItemViewModel,
        /// DeviceTypeMacSystemTreeItemViewModel), not the customer's devices without a site; the dashboard reads the device
        /// opened by its I3D (DirectNowDeviceViewModel), then its operating system and network adapters; of a machine the Windows
        /// inventory saved twice, the parts of its scan, once.
        /// </summary>
        [Fact]
        public async Task DeviceDashboardShowsTheDevicesOperatingSystemAndNetworkAdapters()
        {
            var service = Get<IAssetManagementServerService>();
            await service.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 7, TotalPhysicalMemory = "8589934592" } });
            var device = (await service.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 7, TotalPhysicalMemory = "17179869184" } })).Data;
            var pc = (await service.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 111, CustomerSiteI3D = 112, DeviceClass = "device", ShortName = "pc-111" } })).Data;
            await service.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 111, CustomerSiteI3D = 112, DeviceClass = "Mac", ShortName = "mac-111" } });
            await service.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 111, DeviceClass = "device", ShortName = "pc-111-ohne-standort" } });
            await service.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 113, CustomerSiteI3D = 114, DeviceClass = "device", ShortName = "pc-113" } });
            await service.SaveAssetManagementOs(new AssetManagementOSDTO { DeviceI3D = 7, Description = "Windows 11 Pro" });
            await service.SaveAssetManagementOs(new AssetManagementOSDTO { DeviceI3D = 8, Description = "Windows Server 2022" });
            await service.SaveAssetManagementNetworkAdapter(new AssetManagementNetworkAdapterDTO { DeviceI3D = 7, Description = "Intel I219-LM" });
            await service.SaveAssetManagementNetworkAdapter(new AssetManagementNetworkAdapterDTO { DeviceI3D = 8, Description = "Broadcom NetXtreme" });
            AssetManagementWMIInformationDTO Scan() => new AssetManagementWMIInformationDTO
            {
                AssetManagementDeviceDTO = new[] { new AssetManagementDeviceDTO { ShortName = "ws-115", SerialNumber = "SN-115" } },
                AssetManagementOSDTO = new List<AssetManagementOSDTO> { new AssetManagementOSDTO { Description = "Windows 10 Pro" } },
                AssetManagementProcessorDTO = new List<AssetManagementProcessorDTO> { new AssetManagementProcessorDTO { Name = "Core i5" } },
                AssetManagementMemoryDTO = new List<AssetManagementMemoryDTO> { new AssetManagementMemoryDTO { Capacity = "8589934592" } }
            };
            var scanned = await service.SaveAssetManagementWmiInformationAsync(Scan(), 115, null);
            await service.SaveAssetManagementWmiInformationAsync(Scan(), 115, null);

            var site = await service.GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter { CustomerI3Ds = new List<int> { 111 }, CustomerSiteI3Ds = new List<int> { 112 } });
            var opened = await service.GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter { I3Ds = new List<int> { pc.I3D } });
            var os = await service.GetAllAssetManagementOs(7);
            var adapters = await service.GetAllAssetManagementNetworkAdapter(7);
            var dashboard = new DeviceDashboardService();
            // The RAM fallback of WindowsDeviceDashboardViewModel: the device read by its I3D.
            var ram = await dashboard.GetAssetManagementDeviceByI3d(device.I3D);
            var scannedParts = new[] { (await dashboard.GetAllAssetManagementOs(scanned.I3D)).Data.Single().Description,
                (await dashboard.GetAllAssetManagementProcessor(scanned.I3D)).Data.Single().Name, (await dashboard.GetAllAssetManagementMemory(scanned.I3D)).Data.Single().Capacity };

            Assert.Equal(new[] { "device pc-111", "Mac mac-111" }, site.Data.Select(x => x.DeviceClass + " " + x.ShortName));
            Assert.Equal(new[] { "pc-111" }, opened.Data.Select(x => x.ShortName));
            Assert.Equal(new[] { "Windows 11 Pro" }, os.Data.Select(x => x.Description));
            Assert.Equal(new[] { "Intel I219-LM" }, adapters.Data.Select(x => x.Description));
            Assert.Equal("17179869184", ram.Data.TotalPhysicalMemory);
            Assert.Equal(new[] { "Windows 10 Pro", "Core i5", "8589934592" }, scannedParts);
        }

        /// <summary>The device menu's inventory now reaches the agent tasks; its delete (the device's I3D) removes that device alone.</summary>
        [Fact]
        public async Task FastInventoryOfADeviceReachesTheAgentTasks()
        {
            var fast = await Get<IRMMAgentTasksService>().FastInventory(new RMMAgentTasksFilter { MonitoringAgentId = "agent" });
            Assert.Equal(new[] { "FastInventory" }, Calls);
            var devices = Get<IAssetManagementServerService>();
            var deleted = (await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 77, ShortName = "NB-77A" } })).Data;
            await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 77, ShortName = "NB-77B" } });

            await devices.DeleteAssetManagementDevices(new List<int> { deleted.I3D });

            Assert.True(fast.IsSuccess, fast.Message);
            Assert.Equal(new[] { "NB-77B" }, (await devices.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter { CustomerI3D = 77 })).Data.Select(x => x.ShortName));
        }

        /// <summary>
        /// The move dialog lists the customers only (not the own firm) and, under "no site", a customer's devices without a
        /// site; a device moved to another customer's site is listed there; the device beside it stays where it was.
        /// </summary>
        [Fact]
        public async Task MovedDeviceIsListedUnderTheNewCustomersSite()
        {
            var devices = Get<IAssetManagementServerService>();
            var moving = (await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 130, CustomerSiteI3D = 131, ShortName = "pc-130a" } })).Data;
            await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 130, CustomerSiteI3D = 131, ShortName = "pc-130b" } });
            await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 130, ShortName = "pc-130c" } });
            var customer = (await Get<IAccountService>().CreateNewAccount(new CreateNewAccountRequest { MixMode = true, DefaultAccountType = AccountTypeKind.Customer })).Data;

            // As MoveDeviceBetweenCustomerViewModel.LoadAllCustomers and LoadCustomerDevices (no site).
            var customers = await Get<ICustomerService>().SearchAccountsThroughPaging(new SearchAccountsThroughPagingRequest { Filter = new AccountSearchFilter { IsActive = true, AccountType = AccountType.Customer, ForceSearchInOldStructure = true }, EntriesPerPage = int.MaxValue, Page = 1 });
            var withoutSite = await devices.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter { CustomerI3D = 130, WithoutCustomerSite = true });
            var moved = await Get<IDeviceManagementService>().MoveDevicesToDifferentCustomer(new MoveDevicesToDifferentCustomerRequest { DeviceI3Ds = new List<int> { moving.I3D }, NewCustomerI3D = 132, NewCustomerSiteI3D = 133 });

            Assert.True(moved.IsSuccess, moved.Message);
            var listed = await devices.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter { CustomerI3D = 132, CustomerSiteI3D = 133 });
            Assert.Equal(new[] { "pc-130a" }, listed.Data.Select(x => x.ShortName));
            Assert.Contains(customers.Data.Result, x => x.I3D == customer.I3D);
            Assert.DoesNotContain(customers.Data.Result, x => x.AccountName == "Eigene Firma");
            Assert.Equal(new[] { "pc-130c" }, withoutSite.Data.Select(x => x.ShortName));
        }

        /// <summary>The site selection's "no site" (as DeviceCustomerSiteSelectionViewModel.Save) loads the chosen device by its I3D and removes the site of the device loaded.</summary>
        [Fact]
        public async Task DeviceAssignedToNoSiteIsSavedWithoutItsSite()
        {
            var devices = Get<IAssetManagementServerService>();
            var device = (await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 4, CustomerSiteI3D = 7 } })).Data;
            await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 4, CustomerSiteI3D = 7 } });

            var loaded = (await devices.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter { DeviceI3Ds = new List<int> { device.I3D } })).Data.Result;
            var removed = await Get<ICustomerSiteService>().RemoveCustomerSiteFromDevice(loaded.Select(x => x.I3D).ToList());

            Assert.Equal(new[] { device.I3D }, loaded.Select(x => x.I3D));
            Assert.True(removed.IsSuccess, removed.Message);
            var saved = (await devices.GetAssetManagementDeviceById(device.I3D)).Data;
            Assert.Null(saved.CustomerSiteI3D);
            Assert.Equal(4, saved.CustomerI3D);
        }

        /// <summary>
        /// A customer's SQL, Exchange and DNS servers and AD units are listed under its domain; the AD users, computers and
        /// groups its units were saved with (in the unit and in the unit's structure saves) are listed once each for the
        /// customer, and the Igel grid lists the customer's Igel devices with their OS. Servers and Igel clients inventoried twice
        /// (an Igel client renamed in between) are listed once; a Windows PC of the serial an Igel client reports keeps its I3D.
        /// An SQL server lists its own instances, an instance its own databases, once after a rescan; an EvteTo host its own machines,
        /// those a rescan still finds, each with its own snapshots.
        /// </summary>
        [Fact]
        public async Task SqlExchangeDnsServersAndAdUnitsOfACustomerAreListedUnderItsDomain()
        {
            var service = Get<IAssetManagementSqlServerService>();
            var servers = Get<IAssetManagementServerService>();
            var adServers = Get<IAssetManagementAdServerService>();
            var vmServers = Get<IAssetManagementVmServerService>();
            for (var pass = 0; pass < 2; pass++)
            {
                await service.SaveAssetManagementSqlServer(new AssetManagementSQLServerDTO { DeviceName = "sql14", CustomerI3D = 14 });
            }

            await service.SaveAssetManagementSqlServer(new AssetManagementSQLServerDTO { DeviceName = "sql15", CustomerI3D = 15 });
            await vmServers.SaveAssetManagementVmHost(new AssetManagementVMHostDTO { HostName = "esx14", CustomerI3D = 15 });
            await servers.SaveAssetManagementExServer(new AssetManagementExServerDTO { Name = "ex14", CustomerI3D = 14 });
            await servers.SaveAssetManagementExServer(new AssetManagementExServerDTO { Name = "ex15", CustomerI3D = 15 });
            await servers.SaveAssetManagementDnsServer(new AssetManagementDNSServerDTO { ServerName = "dns14", CustomerI3D = 14 });
            await servers.SaveAssetManagementDnsServer(new AssetManagementDNSServerDTO { ServerName = "dns15", CustomerI3D = 15 });
            // A white-box Windows PC of customer 14, as the Windows inventory saves it, whose placeholder serial igel14a reports too.
            var pc = await servers.SaveAssetManagementWmiInformationAsync(new AssetManagementWMIInformationDTO { AssetManagementDeviceDTO = new[]
                { new AssetManagementDeviceDTO { DeviceClass = "Workstation", DeviceGuid = System.Guid.NewGuid(), ShortName = "pc14", SerialNumber = "sn-a" } } }, 14, null);
            // As the Igel inventory saves its clients (by serial number, without a DeviceGuid), twice: igel14b renamed in UMS in between.
            foreach (var (customer, name, serial) in new[] { (14, "igel14a", "sn-a"), (14, "igel14b", "sn-b"), (15, "igel15", "sn-c"),
                (14, "igel14a", "sn-a"), (14, "igel14b-werkstatt", "sn-b") })
            {
                await servers.SaveAssetManagementWmiInformationAsync(new AssetManagementWMIInformationDTO
                {
                    AssetManagementDeviceDTO = new[] { new AssetManagementDeviceDTO { CustomerI3D = customer, DeviceClass = "IGEL", ShortName = name, SerialNumber = serial } },
                    AssetManagementOSDTO = new List<AssetManagementOSDTO> { new AssetManagementOSDTO { ReportedOS = "IGEL OS 11" } }
                }, customer, null);
            }

            // As the AD inventory saves a domain's units (ActiveDirectoryService.SaveAdOrganizatonalUnitRecursivlyAsync, which Mono cannot load):
            // each unit with its lists, then each list under the unit's I3D and customer, in one structure that keeps the lists set before, twice.
            foreach (var (customer, userNames) in new[] { (14, new[] { "anna", "ben" }), (15, new[] { "carl" }) })
            {
                var users = userNames.Select(name => new AssetManagementADUserDTO { Name = name, Objectguid = name }).ToList();
                var computers = new List<AssetManagementADComputerDTO> { new AssetManagementADComputerDTO { Name = "pc" + customer, Objectguid = "pc" + customer } };
                var groups = new List<AssetManagementADGroupDTO> { new AssetManagementADGroupDTO { SamAccountName = "staff" + customer, Objectguid = "staff" + customer } };
                var unit = (await adServers.SaveAssetManagementAdOrganizationalUnit(new AssetManagementADOrganizationalUnitDTO { Name = "ou" + customer, CustomerI3D = customer, ADUsers = users, ADComputers = computers, ADGroups = groups })).Data;
                var structure = new AssetManagementADSaveFilterDTO { OrganizationalUnitI3D = unit.I3D, CustomerI3D = unit.CustomerI3D };
                for (var pass = 0; pass < 2; pass++)
                {
                    structure.Computers = computers;
                    structure.Type = ADTypes.ADComputer;
                    await adServers.SaveAssetManagementAdOrganizationalUnitStructure(structure);
                    structure.Groups = groups;
                    structure.Type = ADTypes.ADGroup;
                    await adServers.SaveAssetManagementAdOrganizationalUnitStructure(structure);
                    structure.Users = users;
                    structure.Type = ADTypes.ADUser;
                    await adServers.SaveAssetManagementAdOrganizationalUnitStructure(structure);
                }
            }

            var instances = new List<int>();
            // sql14's instance and database, saved again without I3Ds by its rescan.
            var sql14 = (await service.GetAllAssetManagementSqlServerByCustomer(14)).Data[0].I3D;
            foreach (var customer in new[] { 14, 15, 14 })
            {
                var instance = (await service.SaveAssetManagementSqlInstance(
                    new AssetManagementSQLInstanceDTO { InstanceName = "MSSQL" + customer, SQLServerI3D = customer == 14 ? sql14 : 0 })).Data;
                await service.SaveAssetManagementSqlDatabase(new AssetManagementSQLDatabaseDTO { DatabaseName = "db" + customer, SQLInstanceI3D = instance.I3D });
                instances.Add(instance.I3D);
            }

            // As the EvteTo inventory saves a host (EvteToInventoryWizardEndAction.InventoryItem): its machines, each with a snapshot, then
            // the delete of the machines it no longer finds.
            async Task Scan(AssetManagementVMHostDTO host, params string[] identifiers)
            {
                host.I3D = (await vmServers.SaveAssetManagementVmHost(host)).Data.I3D;
                foreach (var identifier in identifiers)
                {
                    var machine = (await vmServers.SaveAssetManagementVmMachine(
                        new AssetManagementVMMachineDTO { Identifier = identifier, VirtualMachineHostI3D = host.I3D })).Data;
                    await vmServers.SaveAssetManagementVmSnapshot(new AssetManagementVMSnapshotDTO { SnapShotName = "snap-" + identifier, VirtualMachineI3D = machine.I3D });
                }

                await vmServers.DeleteVmMachinesWhereIdentifierNotInPassedList(
                    new DeleteVMMachinesWhereIdentifierNotInPassedListRequest { VmHostI3D = host.I3D, VmMachineIdentifierList = identifiers.ToList() });
            }

            var esx14 = new AssetManagementVMHostDTO { HostName = "esx14", CustomerI3D = 14 };
            await Scan(esx14, "vm-a", "vm-b");
            await Scan(new AssetManagementVMHostDTO { HostName = "esx15", CustomerI3D = 15 }, "vm-c");
            // The rescan of the host, sent again without an I3D, which no longer finds vm-b.
            await Scan(new AssetManagementVMHostDTO { HostName = "esx14", CustomerI3D = 14 }, "vm-a");

            var sqlServers = await service.GetAllAssetManagementSqlServerByCustomer(14);
            var vmHosts = await vmServers.GetAllAssetManagementVmHostByCustomer(14);
            var exchangeServers = await servers.GetAllAssetManagementExServerByCustomer(14);
            var dnsServers = await servers.GetAllAssetManagementDnsServerByCustomer(14);
            var adUnits = await adServers.GetAllAssetManagementAdOrganizationalUnitsByCustomer(14);
            var adUsers = await adServers.GetAllAssetManagementAdUserByCustomer(14);
            var adComputers = await adServers.GetAllAssetManagementAdComputerByCustomer(14);
            var adGroups = await adServers.GetAllAssetManagementAdGroupByCustomer(14);
            // As DeviceTypeIgelSystemTreeItemViewModel fills its grid.
            var igelGrid = await servers.GetAssetManagementDevicesOverviewsByFilter(new AssetManagementDevicesOverviewFilterDTO { CustomerI3D = 14 });
            var sqlInstances = await service.GetAllAssetManagementSqlInstanceBySqlServer(sql14);
            var databases = await service.GetAllAssetManagementSqlDatabaseBySqlInstance(instances[0]);
            var machines = (await vmServers.GetAllAssetManagementVmMachineByVmHost(esx14.I3D)).Data;
            var snapshots = await vmServers.GetAllAssetManagementVmSnapshotByVmMachine(machines[0].I3D);

            Assert.Equal(new[] { "sql14" }, sqlServers.Data.Select(x => x.DeviceName));
            Assert.Equal(new[] { "esx14" }, vmHosts.Data.Select(x => x.HostName));
            Assert.Equal(new[] { "ex14" }, exchangeServers.Data.Select(x => x.Name));
            Assert.Equal(new[] { "dns14" }, dnsServers.Data.Select(x => x.ServerName));
            Assert.Equal(new[] { "ou14" }, adUnits.Data.Result.Select(x => x.Name));
            Assert.Equal(new[] { "anna", "ben" }, adUsers.Data.Select(x => x.Name).OrderBy(name => name));
            Assert.Equal(new[] { "pc14" }, adComputers.Data.Select(x => x.Name));
            Assert.Equal(new[] { "staff14" }, adGroups.Data.Select(x => x.SamAccountName));
            Assert.Equal(new[] { "igel14a IGEL OS 11", "igel14b-werkstatt IGEL OS 11" }, igelGrid.Data.Result.Where(x => x.DeviceClass == "IGEL").Select(x => x.ShortName + " " + x.DeviceTitle));
            Assert.Equal(new[] { (pc.I3D, "pc14") }, igelGrid.Data.Result.Where(x => x.DeviceClass != "IGEL").Select(x => (x.I3D, x.ShortName)));
            Assert.Equal(new[] { "MSSQL14" }, sqlInstances.Data.Select(x => x.InstanceName));
            Assert.Equal(new[] { "db14" }, databases.Data.Select(x => x.DatabaseName));
            Assert.Equal(new[] { "vm-a" }, machines.Select(x => x.Identifier));
            Assert.Equal(new[] { "snap-vm-a" }, snapshots.Data.Select(x => x.SnapShotName));
        }

        /// <summary>
        /// An SNMP device given its own type and name in the tree keeps both when the customer's SNMP devices are read
        /// again; one deleted from the tree (by its I3D) is no longer among them.
        /// </summary>
        [Fact]
        public async Task SnmpDeviceKeepsTheTypeAndNameGivenInTheTreeAndADeletedOneGoes()
        {
            var snmp = Get<IAssetManagementSnmpService>();
            var device = (await snmp.SaveAssetManagementSnmpDetail(new AssetManagementSNMPDetailDTO { DeviceName = "sw01", CustomerI3D = 134 })).Data;
            var other = (await snmp.SaveAssetManagementSnmpDetail(new AssetManagementSNMPDetailDTO { DeviceName = "sw02", CustomerI3D = 134 })).Data;

            await snmp.SetSnmpDetailCustomDeviceType(new SetSNMPDetailCustomDeviceTypeRequest { AssetManagementSNMPDetailI3D = device.I3D, CustomDeviceType = "Kernswitch" });
            await snmp.SetSnmpDetailCustomDeviceName(new SetSNMPDetailCustomDeviceTypeRequest { AssetManagementSNMPDetailI3D = device.I3D, CustomDeviceType = "Switch Keller" });
            var deleted = await Get<IAssetManagementServerService>().DeleteAssetManagementSnmpDetailById(other.I3D);

            Assert.True(deleted.IsSuccess, deleted.Message);
            var saved = (await snmp.GetAllAssetManagementSnmpDetailByCustomer(134)).Data.Single();
            Assert.Equal(("sw01", "Kernswitch", "Switch Keller"), (saved.DeviceName, saved.CustomDeviceType, saved.CustomDeviceName));
        }

        [Fact]
        public async Task SnmpDriverVersionUploadIsSaved()
        {
            var saved = await Get<IDriverDepotService>().SaveOrUpdateDriverDepotDriverVersion(new AssetManagementSaveOrUpdateDriverDepotDriverVersionRequest { Version = "1.2" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.NotEqual(0, saved.Data.I3D);
        }

        [Fact]
        public async Task VlansAreSavedAndComeBack()
        {
            // As the bootstrapper: the models' mappings to and from their DTOs.
            Mapper.Reset();
            Mapper.Initialize(configuration => configuration.AddProfile<RiverModelConfiguration>());
            var vLan = new VLanModel(7, null) { Name = "Büro", VlanID = "20", LowerIP = "10.0.20.1", UpperIP = "10.0.20.254", SubnetMask = "255.255.255.0", Description = "2. OG", CustomerAssignmentI3D = 3 };

            var saved = await Get<IAssetManagementNetworkService>().SaveOrUpdateVLans(vLan.ToDto().ObjectToList());

            Assert.True(saved.IsSuccess, saved.Message);
            var back = new VLanModel(saved.Data.Single());
            Assert.NotEqual(0, back.I3D);
            Assert.Equal((7, "Büro", "20", "10.0.20.1", "10.0.20.254", "255.255.255.0", "2. OG", (int?)3),
                (back.CustomerI3D, back.Name, back.VlanID, back.LowerIP, back.UpperIP, back.SubnetMask, back.Description, back.CustomerAssignmentI3D));
        }

        /// <summary>
        /// A document added to a customer's document directory and then changed in the document view is listed once,
        /// changed and named by its file name, when the customer's documents node reads its directory again; another
        /// customer's document is not.
        /// </summary>
        [Fact]
        public async Task DocumentAddedToTheCustomersDirectoryAndChangedIsListedThere()
        {
            var directories = Get<IBradefenDirectoryService>();
            var ofCustomer = new GetDirectoryReferenceRequest { ObjectKind = BradefenObjectKindNumeric.Customer, ObjectI3D = 135, ReferenceKind = DirectoryReferenceKind.DocumentDirectory };
            var directory = (await directories.GetDirectoryReference(ofCustomer)).Data;
            var added = (await directories.AddDocumentToDirectory(new AddDocumentToDirectoryRequest { DirectoryID = directory.I3D, Filename = "plan.pdf", FileData = new byte[] { 1 } })).Data;
            await directories.UpdateDocument(new UpdateDocumentRequest { DocumentID = added.I3D, Filename = "plan.pdf", FileData = new byte[] { 2 } });
            var other = (await directories.GetDirectoryReference(new GetDirectoryReferenceRequest { ObjectKind = BradefenObjectKindNumeric.Customer, ObjectI3D = 138, ReferenceKind = DirectoryReferenceKind.DocumentDirectory })).Data;
            await directories.AddDocumentToDirectory(new AddDocumentToDirectoryRequest { DirectoryID = other.I3D, Filename = "angebot.pdf" });

            var documents = await directories.GetDocumentsFromDirectory((await directories.GetDirectoryReference(ofCustomer)).Data.I3D);

            var listed = documents.Data.Single();
            Assert.Equal((added.I3D, "plan.pdf", "plan.pdf", 2), (listed.I3D, listed.Name, listed.Filename, (int)listed.FileData.Single()));
        }

        /// <summary>
        /// An imported template, with a page added under it (as the add-page dialog places it), is listed among the root
        /// templates alone, and its pages load under it, as the template management reloads them. Pages made from it for a
        /// customer, with the page under it ticked, are copies under that customer alone, not templates, the page's copy under
        /// the template's copy.
        /// </summary>
        [Fact]
        public async Task TemplatesAreImported()
        {
            var documentation = Get<IDocumentationService>();
            var imported = await documentation.ImportDocumentationPages(new List<DocumentationPageDTO> { new DocumentationPageDTO { Name = "Vorlage", IsTemplate = true } });
            var template = imported.Data.Single();
            var page = new AddDocumentationPageViewModel { Name = "Vorlage Netz" }.Initialize(null, true, 0, new DocumentationPage(template)).CreatePage();
            var savedPage = (await new DocumentationPageLogic().SaveOrUpdateDocumentationPages(new List<DocumentationPage> { page })).Data.Single();
            // As DocumentationPageFromTemplateViewModel.Save on customer 19's documentation node.
            var copies = (await documentation.GenerateDocumentationPagesFromTemplates(new CopyDocumentationPageTemplateRequest { RootI3D = template.I3D, CustomerI3D = 19, DocumentationPageI3Ds = new List<int> { template.I3D, savedPage.I3D } })).Data;
            var copy = copies.OrderBy(x => x.I3D).First();

            // As DocumentationPageTemplateManagementViewModel.LoadTemplates, then DocumentationPageDocumentation.Initialize.
            var roots = await documentation.GetDocumentationPages(new DocumentationPageFilter { IsTemplate = true, WithoutParentType = true });
            var pages = await documentation.GetDocumentationPages(new DocumentationPageFilter { RootI3Ds = new List<int> { template.I3D } });
            // As DocumentationRootTreeItemViewModel loads a customer's pages.
            var ofCustomer = await documentation.GetDocumentationPages(new DocumentationPageFilter { ParentI3Ds = new List<int> { 19 }, ParentType = DocumentationPageParentType.Customer });
            var ofOther = await documentation.GetDocumentationPages(new DocumentationPageFilter { ParentI3Ds = new List<int> { 119 }, ParentType = DocumentationPageParentType.Customer });
            var copied = await documentation.GetDocumentationPages(new DocumentationPageFilter { RootI3Ds = new List<int> { copy.I3D } });

            Assert.True(imported.IsSuccess, imported.Message);
            Assert.Equal("Vorlage", template.Name);
            Assert.Contains(roots.Data, x => x.I3D == template.I3D);
            Assert.DoesNotContain(roots.Data, x => x.Name == "Vorlage Netz");
            Assert.Equal(new[] { "Vorlage", "Vorlage Netz" }, pages.Data.Select(x => x.Name));
            Assert.DoesNotContain(roots.Data, x => x.I3D == copy.I3D);
            Assert.Equal(new[] { (copy.I3D, "Vorlage", false) }, ofCustomer.Data.Select(x => (x.I3D, x.Name, x.IsTemplate)));
            Assert.Empty(ofOther.Data);
            Assert.Equal(new[] { ("Vorlage", (int?)19, false), ("Vorlage Netz", (int?)copy.I3D, false) }, copied.Data.Select(x => (x.Name, x.ParentI3D, x.IsTemplate)));
        }

        [Fact]
        public async Task ServerRackCategoriesAreSaved()
        {
            var saved = await Get<IServerRackService>().SaveOrUpdateServerRackTreeCategories(new List<ServerRackTreeCategoryDTO> { new ServerRackTreeCategoryDTO() });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.NotEqual(0, saved.Data.Single().I3D);
        }

        /// <summary>
        /// An org unit saved for a customer, then renamed (as OrgUnitMangementViewModel sends the unit's I3D), is the one
        /// unit listed for the customer; the devices added to it are the unit's Windows devices, not another unit's.
        /// </summary>
        [Fact]
        public async Task OrgUnitIsSaved()
        {
            var units = Get<IAssetMangementOrgUnitServerService>();
            var devices = Get<IAssetManagementServerService>();
            var saved = await units.SaveOrUpdateAssetManagementOrgUnit(new SaveOrUpdateAssetManagementOrgUnitRequest { Name = "Vertrieb", CustomerI3D = 21 });
            var renamed = await units.SaveOrUpdateAssetManagementOrgUnit(new SaveOrUpdateAssetManagementOrgUnitRequest { UnitI3D = saved.Data.I3D, Name = "Vertrieb Nord", CustomerI3D = 21 });
            var other = await units.SaveOrUpdateAssetManagementOrgUnit(new SaveOrUpdateAssetManagementOrgUnitRequest { Name = "Einkauf", CustomerI3D = 121 });
            foreach (var (customer, name, unit) in new[] { (21, "pc-21a", saved.Data.I3D), (21, "pc-21b", saved.Data.I3D), (121, "pc-121", other.Data.I3D) })
            {
                var device = (await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = customer, ShortName = name } })).Data;
                // As AddDeploymentRuleViewModel.AddItemToUnit.
                await units.AddItemToUnit(new AddItemToUnitRequest { Items = new List<AssetManagementOrgUnitToItemDTO> { new AssetManagementOrgUnitToItemDTO { ObjectI3D = device.I3D, ObjectKind = BradefenObjectKindNumeric.DigitalDevice, OrgUnitI3D = unit } } });
            }

            // As OrgUnitsRootTreeItemViewModel.LoadData and OrgUnitTreeItemViewModel.LoadData.
            var listed = await units.GetAllOrgUnitsFromCustomer(21);
            var items = await units.GetItemsFromOrgUnit(saved.Data.I3D);

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Vertrieb", saved.Data.Name);
            Assert.Equal(saved.Data.I3D, renamed.Data.I3D);
            Assert.Equal(new[] { "Vertrieb Nord" }, listed.Data.Select(x => x.Name));
            Assert.Equal(new[] { "pc-21a", "pc-21b" }, items.Data.WindowsDevices.Select(x => x.ShortName));
        }

        /// <summary>A partner saved for a customer (as PartnerEditViewModel ties it to the customer) is listed under that customer alone; a deleted one is not.</summary>
        [Fact]
        public async Task PartnerIsSavedForItsCustomer()
        {
            var partners = Get<IAssetManagementPartnerService>();
            var saved = await partners.SavePartnerAsync(new AssetManagementPartnerDTO { Company = "Elektro Nord", Customer = new CustomerPreviewDTO { I3D = 22 } });
            await partners.SavePartnerAsync(new AssetManagementPartnerDTO { Company = "Sanitär Süd", Customer = new CustomerPreviewDTO { I3D = 122 } });
            var deleted = await partners.SavePartnerAsync(new AssetManagementPartnerDTO { Company = "Dachdecker Nord", Customer = new CustomerPreviewDTO { I3D = 22 } });
            // As PartnerItemTreeItemViewModel deletes a partner.
            await partners.DeletePartnerAsync(deleted.Data.I3D);

            var listed = await partners.GetPartnersFromCustomerAsync(22);

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal(new[] { "Elektro Nord" }, listed.Data.Select(x => x.Company));
        }

        /// <summary>
        /// A process saved for a customer with two of its devices, a switch and a SQL server (as ProcessTreeViewModel saves it) is
        /// among the customer's processes alone, and its items hold those, not those of another customer's process.
        /// </summary>
        [Fact]
        public async Task ProcessIsSavedForItsCustomer()
        {
            var processes = Get<IAssetManagementProcessService>();
            var devices = Get<IAssetManagementServerService>();
            var assets = new List<AssetManagementProcessToAssetDTO>();
            foreach (var (customer, name) in new[] { (23, "pc-23a"), (23, "pc-23b"), (123, "pc-123") })
            {
                var device = (await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = customer, ShortName = name } })).Data;
                assets.Add(new AssetManagementProcessToAssetDTO { ObjectI3D = device.I3D, ObjectKind = BradefenObjectKindNumeric.Windows });
            }

            // A switch and a SQL server in the process too, each read from the kept items of its kind.
            var snmp = (await Get<IAssetManagementSnmpService>().SaveAssetManagementSnmpDetail(new AssetManagementSNMPDetailDTO { CustomerI3D = 23, DeviceName = "sw-23" })).Data;
            var sql = (await Get<IAssetManagementSqlServerService>()
                .SaveAssetManagementSqlServer(new AssetManagementSQLServerDTO { CustomerI3D = 23, DeviceName = "sql-23" })).Data;
            assets.InsertRange(2, new[] { new AssetManagementProcessToAssetDTO { ObjectI3D = snmp.I3D, ObjectKind = BradefenObjectKindNumeric.SNMPDevice },
                new AssetManagementProcessToAssetDTO { ObjectI3D = sql.I3D, ObjectKind = BradefenObjectKindNumeric.SQLServer } });
            var saved = await processes.SaveAssetManagementProcessAsync(new AssetManagementProcessDTO { Name = "Rechnungslauf", Customer = new CustomerPreviewDTO { I3D = 23 }, Assets = assets.Take(4).ToArray() });
            await processes.SaveAssetManagementProcessAsync(new AssetManagementProcessDTO { Name = "Lohnlauf", Customer = new CustomerPreviewDTO { I3D = 123 }, Assets = assets.Skip(4).ToArray() });

            var listed = await processes.GetAssetManagementProcessesAsync(23);
            var items = await processes.GetAssetManagementProcessItems(saved.Data.I3D);

            Assert.NotEqual(0, saved.Data.I3D);
            Assert.Equal(new[] { "Rechnungslauf" }, listed.Data.Select(x => x.Name));
            Assert.Equal(new[] { "pc-23a", "pc-23b" }, items.Data.Devices.Select(x => x.ShortName));
            Assert.Equal(new[] { "sw-23" }, items.Data.SNMPDevices.Select(x => x.DeviceName));
            Assert.Equal(new[] { "sql-23" }, items.Data.SQLServer.Select(x => x.DeviceName));
        }

        /// <summary>
        /// A device at the top of one process and under another device in a second process (the process grid keeps one
        /// row for it) stays in both, in its place, when the grid gives the processes back for saving.
        /// </summary>
        [Fact]
        public void ProcessGridKeepsADeviceThatIsTopLevelInOneProcessAndAChildInAnother()
        {
            ProcessDevice Device(long i3d) => new ProcessDevice { ObjectI3D = i3d, ObjectKind = BradefenObjectKindNumeric.Windows, Name = "pc-" + i3d };
            var host = Device(2);
            host.Children.Add(Device(1));

            var processes = new ProcessDataTable(new[] { new Process { Name = "Lohnlauf", Devices = { Device(1) } }, new Process { Name = "Rechnungslauf", Devices = { host } } })
                .GetProcesses().ToList();

            Assert.Equal(new[] { 1L }, processes[0].GetFlatDevicesList().Select(x => x.ObjectI3D));
            Assert.Equal(new[] { 2L }, processes[1].Devices.Select(x => x.ObjectI3D));
            Assert.Equal(new[] { 1L }, processes[1].Devices.Single().Children.Select(x => x.ObjectI3D));
        }

        /// <summary>
        /// A group's member list holds its own users, not those of a group whose name contains its name.
        /// </summary>
        [Fact]
        public void GroupMembersAreTheUsersOfThatGroupOnly()
        {
            var admin = new AssetManagementADUserDTO { Memberof = "CN=Backup,OU=Gruppen,DC=firma,DC=local; CN=Admins,OU=Gruppen,DC=firma,DC=local" };
            var domainAdmin = new AssetManagementADUserDTO { Memberof = "CN=Domain Admins,CN=Users,DC=firma,DC=local" };
            var viewModel = new GroupMembersViewModel();

            viewModel.Initialize(new[] { admin, domainAdmin }, "Admins");

            Assert.Equal(new[] { admin }, viewModel.Members);
        }

        /// <summary>
        /// A custom field filled in for a device, then edited, comes back with the device's fields as edited.
        /// </summary>
        [Fact]
        public async Task CustomFieldDataComesBackForTheDevice()
        {
            var customFields = Get<IAssetManagementCustomCategoryService>();
            await customFields.SaveOrUpdateAssetManagementCustomCategoryDatas(new List<AssetManagementCustomCategoryDataDTO> { new AssetManagementCustomCategoryDataDTO { ColumnI3D = 3, ObjectI3D = 24, Value = "Dachboden" } });
            await customFields.SaveOrUpdateAssetManagementCustomCategoryDatas(new List<AssetManagementCustomCategoryDataDTO> { new AssetManagementCustomCategoryDataDTO { ColumnI3D = 3, ObjectI3D = 24, Value = "Keller" } });

            var data = await customFields.GetAssetManagementCustomCategoryDatasByFilter(new AssetManagementCustomCategoryDataFilter { ObjectI3Ds = new List<int> { 24 } });

            Assert.Equal("Keller", data.Data.Single().Value);
        }

        /// <summary>
        /// A page added under a customer and a sub page added under it (placed by the add-page dialog, saved through the
        /// documentation's logic) are both among the pages the customer tree loads for the root page after a reload; the
        /// sub page saved as a template is listed as a root template by the template management, its own sub page's template
        /// under it.
        /// </summary>
        [Fact]
        public async Task SubPageIsShownUnderItsPageAfterAReload()
        {
            var logic = new DocumentationPageLogic();
            var root = (await logic.SaveOrUpdateDocumentationPages(new List<DocumentationPage> { new AddDocumentationPageViewModel { Name = "Netz" }.Initialize(null, false, 18).CreatePage() })).Data.Single();
            var sub = (await logic.SaveOrUpdateDocumentationPages(new List<DocumentationPage> { new AddDocumentationPageViewModel { Name = "VLANs" }.Initialize(null, false, 18, root).CreatePage() })).Data.Single();
            await logic.SaveOrUpdateDocumentationPages(new List<DocumentationPage> { new AddDocumentationPageViewModel { Name = "Ports" }.Initialize(null, false, 18, sub).CreatePage() });
            // As DocumentationPageDocumentation.GenerateTemplatesFromDocumentationPage for the sub page.
            var template = (await Get<IDocumentationService>().GenerateTemplatesFromDocumentationPages(sub.I3D)).Data.OrderBy(x => x.I3D).First();

            // As DocumentationPageDocumentation.Initialize loads the root page's documentation, and the template management its templates.
            var pages = await Get<IDocumentationService>().GetDocumentationPages(new DocumentationPageFilter { RootI3Ds = new List<int> { root.I3D } });
            var templates = await Get<IDocumentationService>().GetDocumentationPages(new DocumentationPageFilter { IsTemplate = true, WithoutParentType = true });
            var templatePages = await Get<IDocumentationService>().GetDocumentationPages(new DocumentationPageFilter { RootI3Ds = new List<int> { template.I3D } });

            Assert.Contains(pages.Data, x => x.I3D == root.I3D && x.ParentType == DocumentationPageParentType.Customer && x.ParentI3D == 18);
            Assert.Contains(pages.Data, x => x.I3D == sub.I3D && x.ParentType == DocumentationPageParentType.Documentation && x.ParentI3D == root.I3D && x.Name == "VLANs");
            Assert.Contains(templates.Data, x => x.I3D == template.I3D && x.RootI3D == template.I3D && x.Name == "VLANs");
            Assert.Equal(new[] { ("VLANs", (int?)null, true), ("Ports", (int?)template.I3D, true) }, templatePages.Data.Select(x => (x.Name, x.ParentI3D, x.IsTemplate)));
        }

        /// <summary>
        /// A table variable's "is set" condition keeps the rows with a value in its column (as DocumentationPageDocumentation.GetTable
        /// filters a plain table), and "is not set" the empty ones.
        /// </summary>
        [Fact]
        public void TableVariableConditionOnASetValueKeepsTheRowsThatHaveOne()
        {
            DataTable Shown(ConditionType type)
            {
                var table = new DataTable();
                table.Columns.Add("Name");
                table.Columns.Add("Description");
                table.Rows.Add("dc-1", "Domänencontroller");
                table.Rows.Add("pc-2", "");
                var variable = new DocumentationPageVariable { Columns = { new DocumentationPageVariableColumn { ColumnName = "Name" } }, Conditions = { new VariableCondition { ColumnName = "Description", ConditionType = type } } };
                var documentation = FormatterServices.GetUninitializedObject(typeof(DocumentationPageDocumentation));
                return (DataTable)typeof(DocumentationPageDocumentation).GetMethod("FilterDataTable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(documentation, new object[] { table, variable });
            }

            Assert.Equal(new[] { "dc-1" }, Shown(ConditionType.IsSet).Rows.Cast<DataRow>().Select(x => (string)x["Name"]));
            Assert.Equal(new[] { "pc-2" }, Shown(ConditionType.IsNotSet).Rows.Cast<DataRow>().Select(x => (string)x["Name"]));
        }

        /// <summary>A customer's AD domain shows on the documentation's domain table with the label of its own functional level.</summary>
        [Fact]
        public async Task ADDomainShowsItsOwnFunctionalLevel()
        {
            await Get<IActiveDirectoryDomainService>().SaveFullDomain(new AssetManagementDomainDTO { CustomerI3D = 141, Forests = new List<AssetManagementADForestDTO>
                { new AssetManagementADForestDTO { Domains = new List<AssetManagementADDomainDTO> { new AssetManagementADDomainDTO { Name = "nord.local", DomainMode = ADDomainMode.ADDomainMode2008 } } } } });

            var domains = await new DocumentationPageLogic().GetActiveDirectoryAdDomains(141);

            Assert.True(domains.IsSuccess, domains.Message);
            Assert.Equal(new object[] { LocalizedStrings.DocumentationPageLogic_ForestModeToString_ADForestMode2008 }, domains.Data.Select(x => ((IDictionary<string, object>)x)["DomainMode"]));
        }

        /// <summary>
        /// A scanned host matched to the customer's inventory device (one with a guid) by its name shows on the device's network-scan
        /// node, which asks by the device's kind, id and guid (as NetworkScanDeviceViewModel does), and only there; one matched to an SNMP device by
        /// its address carries the kind the scan dashboard lists SNMP hosts by; the customer's tab shows its customer's, whose
        /// scans keep one host per IP address, a host scanned again replacing its earlier record and its earlier ports.
        /// </summary>
        [Fact]
        public async Task NetworkScanOfADeviceShowsItsHost()
        {
            var scans = Get<IAssetManagementNetworkScanService>();
            var guid = System.Guid.NewGuid();
            // 127.0.0.1 is named localhost; Mono names the other addresses by themselves, which names no device, so the SNMP
            // device is matched by its address.
            await Get<IAssetManagementServerService>().SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 126, DeviceId = 26, DeviceGuid = guid, DNSHostName = "localhost" } });
            var snmp = (await Get<IAssetManagementSnmpService>().SaveAssetManagementSnmpDetail(new AssetManagementSNMPDetailDTO { CustomerI3D = 126, IPAddress = "127.0.0.32" })).Data;
            // Four nmap runs saved for customer 126 as the network scan saves them, the last one of the second host again.
            foreach (var ip in new[] { "127.0.0.1", "127.0.0.31", "127.0.0.32", "127.0.0.31" })
            {
                var port = new port { portid = "22", state = new state { state1 = "open" } };
                await new NetworkScanSaveService().SaveNmapData(new nmaprun { Items = new object[] { new host { address = new address { addr = ip }, Items = new object[] { new ports { port = new[] { port } } } } } }, 126);
            }

            await scans.SaveOrUpdateAssetmanagementNSHost(new List<AssetManagementNetworkScanHostDTO>
            {
                new AssetManagementNetworkScanHostDTO { CustomerI3D = 127, DeviceId = 27, DeviceType = BradefenObjectKindNumeric.AssetManagementDevice, HostIP = "10.0.0.27" }
            });

            var hosts = await scans.GetAssetmanagementNSHost(new AssetManagementNetworkScanHostFilter { DeviceType = BradefenObjectKindNumeric.AssetManagementDevice, DeviceIdList = new List<int> { 26 }, DeviceGuidList = new List<System.Guid> { guid } });
            // As the customer's network-scan tab (NetworkScanViewModel) and the scan dashboard ask by the customer alone.
            var ofCustomer = await scans.GetAssetmanagementNSHost(new AssetManagementNetworkScanHostFilter { CustomerI3DList = new List<int> { 126 } });
            var ports = await scans.GetAssetmanagementNSPort(new AssetManagementNetworkScanPortFilter { HostI3DList = new List<int> { ofCustomer.Data.Single(x => x.HostIP == "127.0.0.31").I3D } });

            Assert.Equal(new[] { "127.0.0.1" }, hosts.Data.Select(x => x.HostIP));
            Assert.Equal(new[] { "127.0.0.1", "127.0.0.31", "127.0.0.32" }, ofCustomer.Data.Select(x => x.HostIP).OrderBy(x => x));
            // As NetworkscanDashboardViewModel picks its SNMP hosts and those not in the inventory.
            Assert.Equal(new[] { "127.0.0.32" }, ofCustomer.Data.Where(x => x.DeviceId == snmp.I3D && x.DeviceType == BradefenObjectKindNumeric.SNMPProduct).Select(x => x.HostIP));
            Assert.Equal(new[] { "127.0.0.31" }, ofCustomer.Data.Where(x => x.DeviceId == 0).Select(x => x.HostIP));
            Assert.Equal(new[] { 22 }, ports.Data.Select(x => x.Port));
        }

        /// <summary>A rating given in the rating wizard (as RatingViewModel saves it) is listed under its device alone.</summary>
        [Fact]
        public async Task DeviceRatingIsListedUnderItsDevice()
        {
            var ratings = Get<IAssetManagementDeviceRatingService>();
            await ratings.SaveOrUpdateAssetManagementDeviceRating(new AssetManagementDeviceRatingDTO { Caption = "pc-7", ObjectI3D = 7, ObjectKind = BradefenObjectKindNumeric.AssetManagementDevice, CustomerI3D = 25, Rating = 4 });
            await ratings.SaveOrUpdateAssetManagementDeviceRating(new AssetManagementDeviceRatingDTO { Caption = "pc-8", ObjectI3D = 8, ObjectKind = BradefenObjectKindNumeric.AssetManagementDevice, CustomerI3D = 25, Rating = 2 });

            // As RootTreeItemViewModelRating.LoadData.
            var listed = await ratings.LoadAssetManagementDeviceRatingByFilter(new LoadAssetManagementDeviceRatingRequest { I3D = 7, ObjectKind = BradefenObjectKindNumeric.AssetManagementDevice });

            Assert.Equal(new[] { "pc-7" }, listed.Data.Select(x => x.Caption));
        }

        /// <summary>A device's security issues are listed under it; a new analysis (as SecurityIssueAnalizeWizardEndAction) replaces them, leaving the device and another device's issues.</summary>
        [Fact]
        public async Task SecurityIssuesFoundOnADeviceAreListedUnderIt()
        {
            var issues = Get<IAssetMangementSecurityIssuesService>();
            var devices = Get<IAssetManagementServerService>();
            var device = (await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 27, ShortName = "pc-27" } })).Data;
            await issues.SaveOrUpdateSecurityIssues(new List<AssetManagementSecurityIssueDTO>
            {
                new AssetManagementSecurityIssueDTO { DeviceI3D = device.I3D, Description = "SMBv1 aktiv" },
                new AssetManagementSecurityIssueDTO { DeviceI3D = 28, Description = "RDP offen" }
            });
            // As SecurityIssueAnalizeWizardEndAction saves a new analysis: the device's old findings removed first.
            await issues.DeleteDeviceFromIssuesByFilter(new AssetMangementSecurityIssueFilter { DeviceI3D = device.I3D });
            await issues.SaveOrUpdateSecurityIssues(new List<AssetManagementSecurityIssueDTO> { new AssetManagementSecurityIssueDTO { DeviceI3D = device.I3D, Description = "TLS 1.0 aktiv" } });

            var listed = await issues.GetSecurityIssues(new AssetMangementSecurityIssueFilter { DeviceI3D = device.I3D });

            Assert.Equal(new[] { "TLS 1.0 aktiv" }, listed.Data.Select(x => x.Description));
            Assert.Equal(new[] { "RDP offen" }, (await issues.GetSecurityIssues(new AssetMangementSecurityIssueFilter { DeviceI3D = 28 })).Data.Select(x => x.Description));
            Assert.Equal("pc-27", (await devices.GetAssetManagementDeviceById(device.I3D)).Data.ShortName);
        }
    }
}
