using System;
using System.Linq;
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Models.Companies;
using Bitdefender.Net.Contracts.Params.Companies;
using Bitdefender.Net.Contracts.Params.Network;
using BitdefenderServer;
using BitdefenderWrapper.Client;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DocuBoard.Tests.OutsideClients
{
    /// <summary>
    /// The Bitdefender dashboard validates the API key, then works on companies and
    /// their network inventory through BitdefenderApiClient, as BitdefenderService does.
    /// </summary>
    public class BitdefenderClientTests : IDisposable
    {
        private const string ApiKey = "test-api-key";
        private readonly BitdefenderStandIn _server;

        public BitdefenderClientTests()
        {
            _server = new BitdefenderStandIn(FreePort.Next(), ApiKey, "Partner Ltd");
            _server.Start();
        }

        public void Dispose() => _server.Dispose();

        private string Url => "http://127.0.0.1:" + _server.Port;

        private async Task<BitdefenderApiClient> SignIn()
        {
            var builder = BitdefenderApiClient.CreateClient(Url, ApiKey);
            Assert.True(await builder.ValidateState());
            return builder.Build();
        }

        [Fact]
        public async Task ListsTheEndpointsOfACompany()
        {
            var client = await SignIn();
            var created = await client.CreateCompany(new CreateCompanyParams { Type = BitdefenderCompanyType.Customer, Name = "Customer 4711" });
            Assert.Null(created.Error);
            var companyId = created.Result;
            _server.AddInventoryItem(companyId, new JObject { ["name"] = "PC-01", ["type"] = 3, ["details"] = new JObject { ["fqdn"] = "pc-01.example.local", ["isManaged"] = true } });
            _server.AddInventoryItem(companyId, new JObject { ["name"] = "PC-02", ["type"] = 3, ["details"] = new JObject { ["fqdn"] = "pc-02.example.local" } });
            _server.AddInventoryItem(_server.PartnerCompanyId, new JObject { ["name"] = "PARTNER-PC", ["type"] = 3 });

            var response = await client.GetNetworkInventoryItems(new GetNetworkInventoryItemsParams
            {
                ParentId = companyId,
                Filters = new NetworkInventoryFilters { Type = new TypeFilters { Computers = true } },
                Page = 1
            });

            Assert.Null(response.Error);
            Assert.Equal(new[] { "PC-01", "PC-02" }, response.Result.Items.Select(item => item.Name).OrderBy(name => name));
            var first = response.Result.Items.Single(item => item.Name == "PC-01");
            Assert.Equal(NetworkInventoryItemType.Computer, first.Type);
            Assert.Equal(companyId, first.CompanyId);
            Assert.True(first.Details.IsT1);
            Assert.Equal("pc-01.example.local", first.Details.AsT1.Fqdn);
            Assert.True(first.Details.AsT1.IsManaged);
        }

        [Fact]
        public async Task ListsACompanyWithItsLicenceAndItsInstallationPackages()
        {
            var client = await SignIn();
            var companyId = (await client.CreateCompany(new CreateCompanyParams
            {
                Type = BitdefenderCompanyType.Customer,
                Name = "Customer 4712",
                LicenseSubscription = new LicenseSubscription { Type = LicenseSubscriptionType.Trial, LicenseKey = "KEY-4712" }
            })).Result;
            _server.AddPackage(companyId, new JObject { ["name"] = "Endpoint 4712", ["type"] = 1 });

            var companies = await client.GetNetworkInventoryItems(new GetNetworkInventoryItemsParams { Filters = new NetworkInventoryFilters { Type = new TypeFilters { Companies = true } } });
            var packages = await client.GetPackagesList(companyId);

            var licence = companies.Result.Items.Single().Details.AsT0.LicenseInfo;
            Assert.Equal(new object[] { SubscriptionType.Trial, "KEY-4712" }, new object[] { licence.SubscriptionType, licence.LicenseKey });
            Assert.Equal(new[] { "Endpoint 4712" }, packages.Result.Items.Select(package => package.Name));
        }

        [Fact]
        public async Task AnApiErrorAnswerIsHandedBackInTheResponse()
        {
            var client = await SignIn();

            var response = await client.DeleteCompany(new CompanyRefParams { CompanyId = "no-such-company" });

            Assert.NotNull(response.Error);
            Assert.Equal(-32602, response.Error.Code);
            Assert.Contains("no-such-company", response.Error.Data.Details);
        }

        [Fact]
        public async Task AWrongApiKeyFailsTheValidation()
        {
            var builder = BitdefenderApiClient.CreateClient(Url, "wrong-key");

            var error = await Assert.ThrowsAsync<Exception>(() => builder.ValidateState());
            Assert.Equal("Request was not successful: Unauthorized", error.Message);
        }
    }
}
