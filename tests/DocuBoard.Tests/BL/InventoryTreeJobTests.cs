using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Interfaces;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Monitoring.Partners;
using Bradefen.Data.WebServices.Monitoring.Processes;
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
    /// Jobs 8-27: the inventory tree's reads and documentation saves.
    /// </summary>
    public class InventoryTreeJobTests : BlTestBase
    {
        public InventoryTreeJobTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task Job08_CustomerSearchAsksTheServer()
        {
            var found = await Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys(null);

            Assert.True(found.IsSuccess, found.Message);
            Assert.Equal(new[] { "Search" }, Calls);
        }

        [Fact]
        public async Task Job09_AllCustomersDeviceOverview()
        {
            var overview = await Get<IInventoryAllCustomersDashboardService>().GetAllCustomerDevicesOverview(new InventoryAllCustomerDevicesListFilter());

            Assert.True(overview.IsSuccess, overview.Message);
            Assert.Equal(new[] { "GetAllCustomerDevices" }, Calls);
        }

        [Fact]
        public async Task Job10_CustomerDashboardReadsTheActiveDevices()
        {
            var devices = await Get<IAssetManagementServerService>().GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter());

            Assert.True(devices.IsSuccess, devices.Message);
            Assert.Equal(new[] { "GetAllActiveAssetManagementDevicesFromCustomer" }, Calls);
        }

        [Fact]
        public async Task Job11_DeviceDashboardReadsTheOperatingSystems()
        {
            var os = await Get<IAssetManagementServerService>().GetAllAssetManagementOs(7);

            Assert.True(os.IsSuccess, os.Message);
            Assert.Single(Calls);
        }

        [Fact]
        public async Task Job12_FastInventoryReachesTheAgentTasks()
        {
            var fast = await Get<IRMMAgentTasksService>().FastInventory(new RMMAgentTasksFilter { MonitoringAgentId = "agent" });

            Assert.True(fast.IsSuccess, fast.Message);
            Assert.Equal(new[] { "FastInventory" }, Calls);
        }

        [Fact]
        public async Task Job13_DevicesMoveToAnotherCustomer()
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
        public async Task Job14_RoleServersOfACustomer()
        {
            var servers = await Get<IAssetManagementSqlServerService>().GetAllAssetManagementSqlServerByCustomer(4);

            Assert.True(servers.IsSuccess, servers.Message);
            Assert.Single(Calls);
        }

        [Fact]
        public async Task Job15_SnmpDriverVersionIsSaved()
        {
            var saved = await Get<IDriverDepotService>().SaveOrUpdateDriverDepotDriverVersion(new AssetManagementSaveOrUpdateDriverDepotDriverVersionRequest { Version = "1.2" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.NotEqual(0, saved.Data.I3D);
        }

        [Fact]
        public async Task Job16_VlansAreSavedAndComeBack()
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
        public async Task Job17_DocumentIsAddedToADirectory()
        {
            var added = await Get<IBradefenDirectoryService>().AddDocumentToDirectory(new AddDocumentToDirectoryRequest { Filename = "plan.pdf" });

            Assert.True(added.IsSuccess, added.Message);
            Assert.Equal(new[] { "AddDocumentToDirectory" }, Calls);
        }

        [Fact]
        public async Task Job18_DocumentationPagesAreSaved()
        {
            var saved = await Get<IDocumentationService>().SaveOrUpdateDocumentationPages(new List<DocumentationPageDTO> { new DocumentationPageDTO { Name = "Netz" } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Netz", saved.Data.Single().Name);
        }

        [Fact]
        public async Task Job19_TemplatesAreImported()
        {
            var imported = await Get<IDocumentationService>().ImportDocumentationPages(new List<DocumentationPageDTO> { new DocumentationPageDTO { Name = "Vorlage", IsTemplate = true } });

            Assert.True(imported.IsSuccess, imported.Message);
            Assert.Equal("Vorlage", imported.Data.Single().Name);
        }

        [Fact]
        public async Task Job20_ServerRackCategoriesAreSaved()
        {
            var saved = await Get<IServerRackService>().SaveOrUpdateServerRackTreeCategories(new List<ServerRackTreeCategoryDTO> { new ServerRackTreeCategoryDTO() });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.NotEqual(0, saved.Data.Single().I3D);
        }

        [Fact]
        public async Task Job21_OrgUnitIsSaved()
        {
            var saved = await Get<IAssetMangementOrgUnitServerService>().SaveOrUpdateAssetManagementOrgUnit(new SaveOrUpdateAssetManagementOrgUnitRequest { Name = "Vertrieb", CustomerI3D = 4 });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Vertrieb", saved.Data.Name);
        }

        [Fact]
        public async Task Job22_PartnerIsSaved()
        {
            var saved = await Get<IAssetManagementPartnerService>().SavePartnerAsync(new AssetManagementPartnerDTO { Company = "Elektro Nord" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Elektro Nord", saved.Data.Company);
        }

        [Fact]
        public async Task Job23_ProcessIsSaved()
        {
            var saved = await Get<IAssetManagementProcessService>().SaveAssetManagementProcessAsync(new AssetManagementProcessDTO());

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Single(Calls);
        }

        [Fact]
        public async Task Job24_CustomFieldDataAndCommentsAreSaved()
        {
            var data = await Get<IAssetManagementCustomCategoryService>().SaveOrUpdateAssetManagementCustomCategoryDatas(new List<AssetManagementCustomCategoryDataDTO> { new AssetManagementCustomCategoryDataDTO() });
            var comment = await Get<IAssetManagementServerService>().SaveAssetManagementComment(new AssetManagementCommentDTO());

            Assert.True(data.IsSuccess, data.Message);
            Assert.True(comment.IsSuccess, comment.Message);
            Assert.Equal(2, Calls.Length);
        }

        /// <summary>Job 25: a device rated in the rating wizard has the rating listed under its tree item, which asks by the device's object kind.</summary>
        [Fact]
        public async Task DeviceRatingIsListedUnderTheDevice()
        {
            var ratings = Get<IAssetManagementDeviceRatingService>();
            await ratings.SaveOrUpdateAssetManagementDeviceRating(new AssetManagementDeviceRatingDTO { ObjectI3D = 25, ObjectKind = BradefenObjectKindNumeric.AMDevice, Rating = 3 });

            var listed = await ratings.LoadAssetManagementDeviceRatingByFilter(new LoadAssetManagementDeviceRatingRequest { I3D = 25, ObjectKind = BradefenObjectKindNumeric.AssetManagementDevice });

            Assert.Contains(listed.Data, x => x.ObjectI3D == 25 && x.Rating == 3);
        }

        /// <summary>Job 18: a sub page saved under a customer's documentation page is among the children the customer tree builds after a reload.</summary>
        [Fact]
        public async Task SubPageIsShownUnderItsPageAfterAReload()
        {
            var documentation = Get<IDocumentationService>();
            var root = (await documentation.SaveOrUpdateDocumentationPages(new List<DocumentationPageDTO> { new DocumentationPageDTO { Name = "Netz", ParentType = DocumentationPageParentType.Customer, ParentI3D = 18 } })).Data.Single();
            await documentation.SaveOrUpdateDocumentationPages(new List<DocumentationPageDTO> { new DocumentationPageDTO { Name = "VLANs", ParentType = DocumentationPageParentType.DocumentationPage, ParentI3D = root.I3D, RootI3D = root.I3D } });

            var pages = await documentation.GetDocumentationPages(new DocumentationPageFilter { RootI3Ds = new List<int> { root.I3D } });

            Assert.Contains(pages.Data, x => x.ParentType == DocumentationPageParentType.Documentation && x.ParentI3D == root.I3D && x.Name == "VLANs");
        }

        [Fact]
        public async Task Job25_RatingIsSaved()
        {
            var saved = await Get<IAssetManagementDeviceRatingService>().SaveOrUpdateAssetManagementDeviceRating(new AssetManagementDeviceRatingDTO { Rating = 4, Comment = "laut" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal(4, saved.Data.Rating);
        }

        [Fact]
        public async Task Job26_NetworkScanHosts()
        {
            var hosts = await Get<IAssetManagementNetworkScanService>().GetAssetmanagementNSHost(new AssetManagementNetworkScanHostFilter());

            Assert.True(hosts.IsSuccess, hosts.Message);
            Assert.Single(Calls);
        }

        [Fact]
        public async Task Job27_SecurityIssuesOfADevice()
        {
            var issues = await Get<IAssetMangementSecurityIssuesService>().GetSecurityIssues(new AssetMangementSecurityIssueFilter());

            Assert.True(issues.IsSuccess, issues.Message);
            Assert.Single(Calls);
        }
    }
}
