using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Host.Messages;
using Bradefen.Interfaces;
using DocuBoard.Tests.BL;
using DocuBoard.Tests.Connection;
using DocuBoard.WPF.Implementations.DirectNow;
using DocuBoard.WPF.Implementations.ReportEngine;
using Xunit;

namespace DocuBoard.Tests.WPF
{
    /// <summary>
    /// Jobs 40 and 79: 010's connectors to the web service (plain classes, no WPF types).
    /// </summary>
    public class WpfServiceJobTests : BlTestBase
    {
        public WpfServiceJobTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task Job40_ReportGroupsAreReadThroughTheClientFactory()
        {
            await ClientFactory.Instance.WebService.CallMethodAsync("SaveReportGroups",
                new object[] { new List<ReportGroupDTO> { new ReportGroupDTO { Name = "Rechnungen" } } }, typeof(Response<ReportGroupDTO>));

            var groups = await new ReportManagementConnector().GetReportGroupDTOComplete();

            Assert.True(groups.IsSuccess, groups.Message);
            Assert.Contains(groups.Data, g => g.Name == "Rechnungen");
            Assert.Equal(new[] { "SaveReportGroups", "GetReportGroupDTO" }, Calls);
        }

        [Fact]
        public async Task Job79_AssetsAreSearchedThenASessionIsOpened()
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
