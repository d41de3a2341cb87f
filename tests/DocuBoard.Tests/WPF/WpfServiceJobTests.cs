using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Packaging;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Controls.PrintSettingTabControls;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Host.Messages;
using Bradefen.Interfaces;
using Bradefen.Interfaces.DirectNow;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.Tests.BL;
using DocuBoard.Tests.Connection;
using DocuBoard.WPF.Implementations.DirectNow;
using DocuBoard.WPF.Implementations.ReportEngine;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.ReportEngine;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Xunit;

namespace DocuBoard.Tests.WPF
{
    /// <summary>
    /// 010's connectors to the web service for the report management and DirectNow (plain classes, no WPF types).
    /// </summary>
    public class WpfServiceJobTests : BlTestBase
    {
        public WpfServiceJobTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task OpeningReportManagementShowsTheSavedGroupsAsATree()
        {
            var invoices = new ReportGroupDTO { I3D = 41, Name = "Rechnungen" };
            var reminders = new ReportGroupDTO { I3D = 42, Name = "Mahnungen", ParentGroup = invoices };
            await ClientFactory.Instance.WebService.CallMethodAsync("SaveReportGroups",
                new object[] { new List<ReportGroupDTO> { invoices, reminders } }, typeof(Response<ReportGroupDTO>));

            // As WPF does at the program's start: the pack scheme of the tree's icons is known.
            _ = PackUriHelper.UriSchemePack;
            var tree = new ReportHierarchyViewModel(null, new ReportManagementConnector(), null);
            await tree.LoadGroupsAsync();

            var root = Assert.Single(tree.RootGroups);
            Assert.Equal("Rechnungen", root.Name);
            Assert.Equal(new[] { "Mahnungen" }, root.ReportGroup.Groups.Select(g => g.Name));
            Assert.Equal(new[] { "SaveReportGroups", "GetReportGroupDTO", "LoadAllReportsToGroups" }, Calls);

            // A report dropped on a group (copied, linked or moved) is saved with the group added to its ParentGroups (ClientLogic.AddReportToGroup,
            // whose message boxes cannot be loaded here); the tree reads the report's I3D, then its link's, and the reloaded tree lists it there.
            var connector = new ReportManagementConnector();
            var saved = await connector.SaveReportData(new ReportDataDTO { Name = "Rechnung", ParentGroups = new List<ReportGroupDTO> { invoices } });
            // A report moved (as MoveReport moves it) stands in the target group only, once where it was linked there too (LinkReport after a reload).
            var moved = await connector.SaveReportData(new ReportDataDTO { Name = "Mahnung", ParentGroups = new List<ReportGroupDTO> { invoices } });
            var linked = await connector.SaveReportData(new ReportDataDTO { Name = "Mahnlauf", ParentGroups = new List<ReportGroupDTO> { invoices } });
            await connector.SaveReportData(new ReportDataDTO { I3D = linked.Data[0], Name = "Mahnlauf", ParentGroups = new List<ReportGroupDTO> { reminders } });
            foreach (var report in new[] { moved.Data[0], linked.Data[0] })
            {
                await connector.MoveReportDataToGroup(report, invoices.I3D, reminders.I3D);
            }

            var reloaded = new ReportHierarchyViewModel(null, connector, null);
            await reloaded.LoadGroupsAsync();
            var listed = Assert.Single(Assert.Single(reloaded.RootGroups).ReportGroup.Reports);
            Assert.Equal((saved.Data[0], saved.Data[1], "Rechnung"), (listed.I3D, listed.ReportGroupToReportDataI3D, listed.Name));
            // The subgroup's reports come from the same links, read when it opens (with a wait cursor that cannot be shown here).
            var links = (await connector.ReportsToGroupsSmallComplete()).Data;
            Assert.Equal(new[] { (moved.Data[0], reminders.I3D), (linked.Data[0], reminders.I3D) },
                links.Where(link => link.ReportDataI3D == moved.Data[0] || link.ReportDataI3D == linked.Data[0]).Select(link => (link.ReportDataI3D, link.ReportGroupI3D)));

            // The query window saves its parameter table for the report's link each time (ReportViewModel.SaveParameters: every row without
            // an I3D) and reads them by link (FillReportDataParameters): saved twice, a parameter is listed once, as last saved, beside another link's.
            var table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Expression");
            table.Rows.Add("Praxisname", "Praxis Hof");
            var node = new ReportViewModel(listed, null, connector, null);
            var other = new ReportViewModel(new ReportDataDTO { I3D = moved.Data[0], ReportGroupToReportDataI3D = moved.Data[1] }, null, connector, null);
            foreach (var report in new[] { node, other })
            {
                await report.SaveParameters(table);
            }

            table.Rows[0]["Expression"] = "Praxis Berg";
            await node.SaveParameters(table);
            foreach (var (report, expression) in new[] { (node, "Praxis Berg"), (other, "Praxis Hof") })
            {
                var parameter = Assert.Single((await connector.GetReportDataParameters(report.ReportData.ReportGroupToReportDataI3D, 0)).Data);
                Assert.Equal(("Praxisname", expression), (parameter.Name, parameter.Expression));
            }

            // The print settings' transfer lets a user granted right 20800041 choose any employee and delete.
            var users = Get<IAppUserService>();
            var group = (await Get<IUserRightsService>().SaveOrUpdateGroups(new List<AppGroupDTO> { new AppGroupDTO { Name = "Berichte" } })).Data.Single();
            await users.AssignGroupToRight(new AssignGroupToRightRequest { AppGroupI3D = group.I3D, AppRightI3D = 20800041 });
            await users.AssignAppUserToGroup(new AssignAppUserToGroupRequest { AppUserI3D = (await users.GetAllAppUsers()).Data.Single(x => x.Name == BradefenServerFixture.UserName).I3D, GroupI3D = group.I3D });
            // It lists the print settings saved (as PrintSettingsViewModel.Save does) and the active employees as targets.
            var settings = new List<int>();
            foreach (var printer in new[] { "Kyocera", "Brother" })
            {
                settings.Add((await connector.ReportEngineSaveSettings(new ReportDataSettingsDTO { PrinterName = printer })).Data);
            }

            var employees = Get<IEmployeeService>();
            await employees.SaveEmployee(new EmployeeDTO { LastName = "Berg", FirstName = "Anna", FullName = "Berg, Anna (AB)", State = 1 });
            await employees.SaveEmployee(new EmployeeDTO { LastName = "Wolf", FirstName = "Jan", FullName = "Wolf, Jan (JW)", State = 1 });
            await employees.SaveEmployee(new EmployeeDTO { LastName = "Alt", FirstName = "Uwe", FullName = "Alt, Uwe (UA)", State = 2 });
            var transfer = new SettingsTransferViewModel(connector, null);
            // Its Init is async void and picks the target user last, then loads the settings.
            for (var i = 0; i < 50 && (transfer.SelectedUser.Value == null || transfer.SettingsList == null); i++)
            {
                await Task.Delay(100);
            }

            // As its DeletePrinterSettingAsync deletes the one selected.
            await connector.DeletePrintSettings(0, 0, new List<int> { settings[0] });

            Assert.True(transfer.IsDeleteEnabled);
            Assert.Equal(new[] { "Berg, Anna (AB)", "Wolf, Jan (JW)", BradefenServerFixture.UserName }, transfer.UserList.Select(x => x.Value).OrderBy(x => x, StringComparer.Ordinal));
            Assert.Equal(settings, transfer.SettingsList.Select(x => x.I3D));
            Assert.Equal(new[] { settings[1] }, (await connector.LoadPrintSettingsList()).Data.Select(x => x.I3D));
        }

        /// <summary>
        /// Searching the assets, then opening a session on one: the search answers the inventoried devices whose name holds the
        /// text, whatever its case, with their customer and site; a hit selected is found among the device overviews read once
        /// with an empty filter (DirectNowMainViewModel), with what its SupRemo and TeamViewer buttons read. The server keeps no
        /// session, so its call is what there is to check here.
        /// </summary>
        [Fact]
        public async Task SearchingTheAssetsThenOpeningASessionReachTheServer()
        {
            var service = new DirectNowService();
            await Get<ICustomerService>().SaveCustomer(new CustomerDTO { I3D = 79, Name = "Praxis Hof" });
            var site = (await Get<ICustomerSiteService>().SaveOrUpdateCustomerSites(new List<CustomerSiteDTO> { new CustomerSiteDTO { CustomerI3D = 79, Name = "Kasse" } })).Data.Single();
            // The assets the server finds: devices saved as the Windows inventory saves them.
            var devices = Get<IAssetManagementServerService>();
            var saved = new List<AssetManagementDeviceDTO>();
            foreach (var (name, customer, siteI3D) in new (string, int, int?)[] { ("Praxis-PC1", 79, site.I3D), ("PC2 praxis", 79, null), ("Werkstatt-PC1", 80, null) })
            {
                var scan = new AssetManagementWMIInformationDTO { AssetManagementDeviceDTO = new[] { new AssetManagementDeviceDTO { ShortName = name, TeamviewerClientId = "123456789" } } };
                saved.Add(await devices.SaveAssetManagementWmiInformationAsync(scan, customer, siteI3D));
            }

            await Get<ISupRemoService>().SaveOrUpdateSupRemoInformation(new List<SupRemoInformationDTO> { new SupRemoInformationDTO { CustomerI3D = 79, DeviceI3D = saved[0].I3D, Installed = true } });
            var found = await service.DirectNowSearchAllAssets("praxis");
            var overviews = await new AssetManagementServerControlsService(devices).GetCustomerSiteDeviceOverviewByFilter(new CustomerSiteDeviceOverviewFilter());
            var selected = overviews.Single(x => x.I3D == found.Data[0].I3D);
            var opened = await service.CreateNewDirectNowConnection(Guid.NewGuid().ToString());

            Assert.True(found.IsSuccess, found.Message);
            Assert.Equal(new[] { (saved[0].I3D, saved[0].ShortName, 79, "Praxis Hof", "Kasse", DirectNowIdentifier.HardwareConfiguration),
                    (saved[1].I3D, saved[1].ShortName, 79, "Praxis Hof", null, DirectNowIdentifier.HardwareConfiguration) },
                found.Data.Select(x => (x.I3D, x.Name, x.CustomerI3D, x.CustomerName, x.CustomerSiteName, x.Type)));
            Assert.Equal((saved[0].I3D, "Praxis Hof", "Kasse", true, 123456789), (selected.DeviceI3D, selected.CustomerName, selected.CustomerSiteName, selected.SupRemoInstalled, selected.TeamviewerClientId));
            Assert.False(overviews.Single(x => x.I3D == found.Data[1].I3D).SupRemoInstalled);
            Assert.True(opened.IsSuccess, opened.Message);
            Assert.Equal(new[] { "SaveCustomer", "SaveOrUpdateCustomerSites" }.Concat(Enumerable.Repeat("SaveAssetManagementWmiInformation", 3))
                .Concat(new[] { "SaveOrUpdateSupRemoInformation", "DirectNowSearchAllAssets", "GetCustomerSiteDeviceOverview", "CreateNewDirectNowConnection" }), Calls);
        }
    }
}
