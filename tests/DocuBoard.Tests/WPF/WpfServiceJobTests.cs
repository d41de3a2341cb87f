using System;
using System.Collections.Generic;
using System.IO.Packaging;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Controls.PrintSettingTabControls;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Host.Messages;
using Bradefen.Interfaces;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Tests.BL;
using DocuBoard.Tests.Connection;
using DocuBoard.WPF.Implementations.DirectNow;
using DocuBoard.WPF.Implementations.ReportEngine;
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

            // The print settings' transfer lets a user granted right 20800041 choose any employee and delete.
            var users = Get<IAppUserService>();
            var group = (await Get<IUserRightsService>().SaveOrUpdateGroups(new List<AppGroupDTO> { new AppGroupDTO { Name = "Berichte" } })).Data.Single();
            await users.AssignGroupToRight(new AssignGroupToRightRequest { AppGroupI3D = group.I3D, AppRightI3D = 20800041 });
            await users.AssignAppUserToGroup(new AssignAppUserToGroupRequest { AppUserI3D = (await users.GetAllAppUsers()).Data.Single(x => x.Name == BradefenServerFixture.UserName).I3D, GroupI3D = group.I3D });
            var transfer = new SettingsTransferViewModel(new ReportManagementConnector(), null);
            // Its Init is async void and picks the target user last.
            for (var i = 0; i < 50 && transfer.SelectedUser.Value == null; i++)
            {
                await Task.Delay(100);
            }
            Assert.True(transfer.IsDeleteEnabled);
        }

        /// <summary>
        /// Searching the assets, then opening a session on one: the server works out the search's hits and
        /// keeps no session, so both calls are what there is to check here.
        /// </summary>
        [Fact]
        public async Task SearchingTheAssetsThenOpeningASessionReachTheServer()
        {
            var service = new DirectNowService();

            var found = await service.DirectNowSearchAllAssets("pc1");
            var opened = await service.CreateNewDirectNowConnection(Guid.NewGuid().ToString());

            Assert.True(found.IsSuccess, found.Message);
            Assert.True(opened.IsSuccess, opened.Message);
            Assert.Equal(new[] { "DirectNowSearchAllAssets", "CreateNewDirectNowConnection" }, Calls);
        }
    }
}
