using System;
using System.Threading.Tasks;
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
            await new ReportManagementConnector().GetReportGroupDTOComplete();

            Assert.Equal(new[] { "GetReportGroupDTO" }, Calls);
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
