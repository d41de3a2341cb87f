using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.General;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common.Exceptions;
using DocuBoard.Tests.Connection;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using Bradefen.Data.WebServices.Sales.Customers;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// The rules the jobs rest on: how the services map the server's error answers, and their caches.
    /// </summary>
    public class ServiceRuleTests : BlTestBase
    {
        public ServiceRuleTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        /// <summary>With credentials the server refuses, a call (its ticket refused, the sign-in again failing) gives an error Result with the server's message.</summary>
        [Fact]
        public async Task WithRefusedCredentialsACallGivesAnErrorResultWithTheServersMessage()
        {
            ConnectionSettings("wrong");

            var deleted = await Get<ILicensemanagerService>().DeleteCustomLicenseItem(new LicenseCustomItemDTO());

            Assert.True(deleted.IsError);
            Assert.Equal("Invalid Ticket", deleted.Message);
        }

        /// <summary>A scan the server does not take gives no device (the end action then reports the device as failed).</summary>
        [Fact]
        public async Task AScanTheServerRefusesGivesNoDevice()
        {
            ConnectionSettings("wrong");

            var device = await Get<IAssetManagementServerService>().SaveAssetManagementWmiInformationAsync(new AssetManagementWMIInformationDTO(), 4, null);

            Assert.Null(device);
        }

        /// <summary>A policy the server does not take throws with the server's answer.</summary>
        [Fact]
        public async Task APolicyTheServerRefusesThrows()
        {
            ConnectionSettings("wrong");

            await Assert.ThrowsAsync<BradefenResponseException>(() => Get<IAssetManagementAntivirusProductService>().SaveOrUpdateAssetManagementAntivirusPolicy(new AssetManagementAntivirusPolicyDTO()));
        }

        /// <summary>The service connector's settings file with a plain user name: the name is encrypted, the file saved, and that is reported.</summary>
        [Fact]
        public void ConnectorSettingsWhoseUserNameIsEncryptedAndSavedReportSuccess()
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "<Root><ServiceCollectorSettings><Username>svc</Username>" + string.Concat(new[] { "Password", "WebServiceUrl", "ProxyEnable", "ProxyAddress", "ProxyPort",
                "ProxyUsername", "ProxyPassword", "AlternativWebServiceUrl", "CustomerI3D", "SystemCrawlerService", "ServiceConnectorServiceInventory", "ServiceConnectorSystemCrawlerInstaller",
                "ServiceConnectorSystemCrawlerStatus", "UpdaterVersionCheck", "ServiceConnectorUpdaterInstaller", "ServiceConnectorServiceSystemCrawlerUninstall", "SystemCrawlerUpdateStatus",
                "MonitoringWebsiteUrl", "ServiceConnectorDeviceName", "ServiceConnectorVersion" }.Select(name => $"<{name}/>")) + "</ServiceCollectorSettings></Root>");

            var saved = new XMLSaveReader(file).CheckAndUpdateServiceConnectorConfigurationSetting(file);

            Assert.True(saved);
            Assert.Contains("<Username>AES:", File.ReadAllText(file));
            File.Delete(file);
        }

        /// <summary>The rights are read once, then from the cache until a reload is forced.</summary>
        [Fact]
        public async Task RightsAreReadOnceUntilAReloadIsForced()
        {
            var rights = Get<IUserRightsService>();

            await rights.GetRightsFromCurrentUser();
            await rights.GetRightsFromCurrentUser();
            await rights.GetRightsFromCurrentUser(true);

            Assert.Equal(2, Calls.Count(call => call == "GetBrimevanRelevantRights"));
        }

        /// <summary>The customer list is searched in the cache until a customer is saved.</summary>
        [Fact]
        public async Task CustomerSearchUsesTheCacheUntilACustomerIsSaved()
        {
            var customers = Get<ICustomerService>();

            await customers.SearchCustomersWithAssetManagementEntrys(null);
            await customers.SearchCustomersWithAssetManagementEntrys("Nord");
            await customers.SaveCustomer(new CustomerDTO());
            await customers.SearchCustomersWithAssetManagementEntrys(null);

            Assert.Equal(new[] { "Search", "SaveCustomer", "Search" }, Calls);
        }
    }
}
