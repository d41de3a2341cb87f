using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading.Tasks;
using DocuBoard.BL.GarteRex;
using DocuBoard.DataObjects.Entities;
using GarteRex.WebServices.Core.Entities.CveArea;
using Newtonsoft.Json.Linq;
using PortalServer;
using Xunit;

namespace DocuBoard.Tests.GarteRex
{
    /// <summary>
    /// The customer dashboard's security tab asks the portal for the security issues of the
    /// installed applications through PortalCveSecurityIssueService and PortalWebService (the portal
    /// stand-in listens at the address of the setting PortalWebserviceURL).
    /// </summary>
    public class PortalCveSecurityIssueTests : IDisposable
    {
        private readonly PortalStandIn _portal = new PortalStandIn(new Uri(ConfigurationManager.AppSettings["PortalWebserviceURL"]).Port);

        public PortalCveSecurityIssueTests() => _portal.Start();

        public void Dispose() => _portal.Dispose();

        [Fact]
        public async Task TheSecurityIssuesOfTheInstalledApplicationsAreRead()
        {
            _portal.AddSecurityIssue(new JObject
            {
                ["CveEntryId"] = "CVE-2024-0001",
                ["Score"] = 9.8,
                ["CveSecurityIssueApplications"] = new JArray(new JObject { ["Application"] = "7-Zip", ["Version"] = "19.00" })
            });
            var portalWebService = new PortalWebService();
            portalWebService.Initialize(new PortalWebserviceAuthentification());

            var issues = await new PortalCveSecurityIssueService(portalWebService).GetSecurityIssuesByApplicationList(new List<PortalApplicationDTO>
            {
                new PortalApplicationDTO { BradefenId = 17, DisplayName = "7-Zip", Version = "19.00" },
                new PortalApplicationDTO { BradefenId = 18, DisplayName = "Notepad++", Version = "8.6" }
            });

            Assert.True(issues.IsSuccess, issues.Message);
            var issue = Assert.Single(issues.Data);
            Assert.Equal(("CVE-2024-0001", 17, 9.8), (issue.CveEntryId, issue.BradefenId, issue.Score));
        }
    }
}
