using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.Administration;
using Bradefen.Interfaces.CustomCategory.Filter;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Monitoring.Partners;
using Bradefen.Data.WebServices.Monitoring.Processes;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.RMMMonitoring.RMMAgent;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.DeviceManagement;
using DocuBoard.Contracts.Bradefen.Documentation;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.Contracts.Bradefen.NMap;
using DocuBoard.Contracts.Bradefen.RMMAgent;
using DocuBoard.Contracts.Inventory;
using DocuBoard.Contracts.NetworkManagement;
using DocuBoard.Tests.Connection;
using DocuBoard.WPF.Utilities.AutoMapper;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.VLan;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using TaldaLia.Bradefen.WebServices.Entities.BrimeVanAssetManagment;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;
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
        /// administration, active as the tree lists them.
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
            Assert.Equal(UserStatus.Active, found.Data.Single(x => x.Name == "Elektro Nordost").Status);
        }

        [Fact]
        public async Task AllCustomersDeviceOverviewAsksTheServer()
        {
            var overview = await Get<IInventoryAllCustomersDashboardService>().GetAllCustomerDevicesOverview(new InventoryAllCustomerDevicesListFilter());

            Assert.True(overview.IsSuccess, overview.Message);
            Assert.Equal(new[] { "GetAllCustomerDevices" }, Calls);
        }

        [Fact]
        public async Task CustomerDashboardListsTheCustomersDevicesOnly()
        {
            var service = Get<IAssetManagementServerService>();
            await service.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 10, ShortName = "pc-10" } });
            await service.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 11, ShortName = "pc-11" } });

            var devices = await service.GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter { CustomerI3D = 10 });

            Assert.Equal(new[] { "pc-10" }, devices.Data.Select(x => x.ShortName));
        }

        [Fact]
        public async Task DeviceDashboardShowsTheDevicesOperatingSystem()
        {
            var service = Get<IAssetManagementServerService>();
            await service.SaveAssetManagementOs(new AssetManagementOSDTO { DeviceI3D = 7, Description = "Windows 11 Pro" });
            await service.SaveAssetManagementOs(new AssetManagementOSDTO { DeviceI3D = 8, Description = "Windows Server 2022" });

            var os = await service.GetAllAssetManagementOs(7);

            Assert.Equal(new[] { "Windows 11 Pro" }, os.Data.Select(x => x.Description));
        }

        [Fact]
        public async Task FastInventoryOfADeviceReachesTheAgentTasks()
        {
            var fast = await Get<IRMMAgentTasksService>().FastInventory(new RMMAgentTasksFilter { MonitoringAgentId = "agent" });

            Assert.True(fast.IsSuccess, fast.Message);
            Assert.Equal(new[] { "FastInventory" }, Calls);
        }

        [Fact]
        public async Task MovingDevicesToAnotherCustomerAsksTheServer()
        {
            var moved = await Get<IDeviceManagementService>().MoveDevicesToDifferentCustomer(new MoveDevicesToDifferentCustomerRequest { DeviceI3Ds = new List<int> { 3 }, NewCustomerI3D = 9 });

            Assert.True(moved.IsSuccess, moved.Message);
            Assert.Equal(new[] { "MoveDevicesToDifferentCustomer" }, Calls);
        }

        [Fact]
        public async Task DeviceAssignedToNoSiteIsSavedWithoutItsSite()
        {
            var devices = Get<IAssetManagementServerService>();
            var device = (await devices.SaveAssetManagementDevice(new SaveAssetManagementDeviceRequest { Device = new AssetManagementDeviceDTO { CustomerI3D = 4, CustomerSiteI3D = 7 } })).Data;

            var removed = await Get<ICustomerSiteService>().RemoveCustomerSiteFromDevice(new List<int> { device.I3D });

            Assert.True(removed.IsSuccess, removed.Message);
            var saved = (await devices.GetAssetManagementDeviceById(device.I3D)).Data;
            Assert.Null(saved.CustomerSiteI3D);
            Assert.Equal(4, saved.CustomerI3D);
        }

        [Fact]
        public async Task SqlServersOfACustomerAreListedUnderItsDomain()
        {
            var service = Get<IAssetManagementSqlServerService>();
            await service.SaveAssetManagementSqlServer(new AssetManagementSQLServerDTO { DeviceName = "sql14", CustomerI3D = 14 });
            await service.SaveAssetManagementSqlServer(new AssetManagementSQLServerDTO { DeviceName = "sql15", CustomerI3D = 15 });

            var servers = await service.GetAllAssetManagementSqlServerByCustomer(14);

            Assert.Equal(new[] { "sql14" }, servers.Data.Select(x => x.DeviceName));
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

        [Fact]
        public async Task DocumentAddedToADirectoryComesBackWithItsFileName()
        {
            var added = await Get<IBradefenDirectoryService>().AddDocumentToDirectory(new AddDocumentToDirectoryRequest { Filename = "plan.pdf" });

            Assert.Equal("plan.pdf", added.Data.Filename);
            Assert.NotEqual(0, added.Data.I3D);
        }

        [Fact]
        public async Task TemplatesAreImported()
        {
            var imported = await Get<IDocumentationService>().ImportDocumentationPages(new List<DocumentationPageDTO> { new DocumentationPageDTO { Name = "Vorlage", IsTemplate = true } });

            Assert.True(imported.IsSuccess, imported.Message);
            Assert.Equal("Vorlage", imported.Data.Single().Name);
        }

        [Fact]
        public async Task ServerRackCategoriesAreSaved()
        {
            var saved = await Get<IServerRackService>().SaveOrUpdateServerRackTreeCategories(new List<ServerRackTreeCategoryDTO> { new ServerRackTreeCategoryDTO() });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.NotEqual(0, saved.Data.Single().I3D);
        }

        [Fact]
        public async Task OrgUnitIsSaved()
        {
            var saved = await Get<IAssetMangementOrgUnitServerService>().SaveOrUpdateAssetManagementOrgUnit(new SaveOrUpdateAssetManagementOrgUnitRequest { Name = "Vertrieb", CustomerI3D = 4 });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Vertrieb", saved.Data.Name);
        }

        [Fact]
        public async Task PartnerIsSaved()
        {
            var saved = await Get<IAssetManagementPartnerService>().SavePartnerAsync(new AssetManagementPartnerDTO { Company = "Elektro Nord" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Elektro Nord", saved.Data.Company);
        }

        [Fact]
        public async Task ProcessIsSaved()
        {
            var saved = await Get<IAssetManagementProcessService>().SaveAssetManagementProcessAsync(new AssetManagementProcessDTO { Name = "Rechnungslauf" });

            Assert.Equal("Rechnungslauf", saved.Data.Name);
            Assert.NotEqual(0, saved.Data.I3D);
        }

        /// <summary>
        /// A custom field filled in for a device comes back with the device's fields; a note saved from the device menu
        /// (under AssetManagementDevice) is the one the device dashboard reads (kind 5101330).
        /// </summary>
        [Fact]
        public async Task CustomFieldDataAndDeviceNoteComeBackForTheDevice()
        {
            var customFields = Get<IAssetManagementCustomCategoryService>();
            var devices = Get<IAssetManagementServerService>();
            await customFields.SaveOrUpdateAssetManagementCustomCategoryDatas(new List<AssetManagementCustomCategoryDataDTO> { new AssetManagementCustomCategoryDataDTO { ColumnI3D = 3, ObjectI3D = 24, Value = "Keller" } });
            await devices.SaveAssetManagementComment(new AssetManagementCommentDTO { CustomerI3D = 4, ObjectI3D = 24, ObjectKind = (int)BradefenObjectKindNumeric.AssetManagementDevice, ShortDescription = "USV tauschen" });

            var data = await customFields.GetAssetManagementCustomCategoryDatasByFilter(new AssetManagementCustomCategoryDataFilter { ObjectI3Ds = new List<int> { 24 } });
            var note = await devices.GetAssetManagementCommentByFilter(new AssetManagementCommentFilter { ObjectKind = 5101330, ObjectI3D = 24 });

            Assert.Equal("Keller", data.Data.Single().Value);
            Assert.Equal("USV tauschen", note.Data.Result.Single().ShortDescription);
        }

        /// <summary>A device rated in the rating wizard has the rating listed under its tree item, which asks by the device's object kind.</summary>
        [Fact]
        public async Task DeviceRatingIsListedUnderTheDevice()
        {
            var ratings = Get<IAssetManagementDeviceRatingService>();
            await ratings.SaveOrUpdateAssetManagementDeviceRating(new AssetManagementDeviceRatingDTO { ObjectI3D = 25, ObjectKind = BradefenObjectKindNumeric.AMDevice, Rating = 3 });

            var listed = await ratings.LoadAssetManagementDeviceRatingByFilter(new LoadAssetManagementDeviceRatingRequest { I3D = 25, ObjectKind = BradefenObjectKindNumeric.AssetManagementDevice });

            Assert.Contains(listed.Data, x => x.ObjectI3D == 25 && x.Rating == 3);
        }

        /// <summary>A sub page saved under a customer's documentation page is among the children the customer tree builds after a reload.</summary>
        [Fact]
        public async Task SubPageIsShownUnderItsPageAfterAReload()
        {
            var documentation = Get<IDocumentationService>();
            var root = (await documentation.SaveOrUpdateDocumentationPages(new List<DocumentationPageDTO> { new DocumentationPageDTO { Name = "Netz", ParentType = DocumentationPageParentType.Customer, ParentI3D = 18 } })).Data.Single();
            await documentation.SaveOrUpdateDocumentationPages(new List<DocumentationPageDTO> { new DocumentationPageDTO { Name = "VLANs", ParentType = DocumentationPageParentType.DocumentationPage, ParentI3D = root.I3D, RootI3D = root.I3D } });

            var pages = await documentation.GetDocumentationPages(new DocumentationPageFilter { RootI3Ds = new List<int> { root.I3D } });

            Assert.Contains(pages.Data, x => x.ParentType == DocumentationPageParentType.Documentation && x.ParentI3D == root.I3D && x.Name == "VLANs");
        }

        /// <summary>The device's network-scan node asks by the device's kind and id (as NetworkScanDeviceViewModel does) and shows its host only.</summary>
        [Fact]
        public async Task NetworkScanOfADeviceShowsItsHost()
        {
            var scans = Get<IAssetManagementNetworkScanService>();
            await scans.SaveOrUpdateAssetmanagementNSHost(new List<AssetManagementNetworkScanHostDTO>
            {
                new AssetManagementNetworkScanHostDTO { DeviceId = 26, DeviceType = BradefenObjectKindNumeric.AssetManagementDevice, HostIP = "10.0.0.26" },
                new AssetManagementNetworkScanHostDTO { DeviceId = 27, DeviceType = BradefenObjectKindNumeric.AssetManagementDevice, HostIP = "10.0.0.27" }
            });

            var hosts = await scans.GetAssetmanagementNSHost(new AssetManagementNetworkScanHostFilter { DeviceType = BradefenObjectKindNumeric.AssetManagementDevice, DeviceIdList = new List<int> { 26 }, DeviceGuidList = new List<System.Guid>() });

            Assert.Equal(new[] { "10.0.0.26" }, hosts.Data.Select(x => x.HostIP));
        }

        [Fact]
        public async Task SecurityIssuesFoundOnADeviceAreListedUnderIt()
        {
            var issues = Get<IAssetMangementSecurityIssuesService>();
            await issues.SaveOrUpdateSecurityIssues(new List<AssetManagementSecurityIssueDTO>
            {
                new AssetManagementSecurityIssueDTO { DeviceI3D = 27, Description = "SMBv1 aktiv" },
                new AssetManagementSecurityIssueDTO { DeviceI3D = 28, Description = "RDP offen" }
            });

            var listed = await issues.GetSecurityIssues(new AssetMangementSecurityIssueFilter { DeviceI3D = 27 });

            Assert.Equal(new[] { "SMBv1 aktiv" }, listed.Data.Select(x => x.Description));
        }
    }
}
