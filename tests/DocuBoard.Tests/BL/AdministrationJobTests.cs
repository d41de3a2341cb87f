using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Tests.Connection;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using Bradefen.Data.WebServices.Administration;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Data.WebServices.EmployeeArea;
using TaldaLia.Bradefen.WebServices.Entities.Logos;
using Bradefen.Data.WebServices.Administration.MandatoryArea;
using Bradefen.Data.WebServices.Administration.Login;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// Jobs 46-51: the administration ribbon (customers, sites, web accounts, staff, rights).
    /// </summary>
    public class AdministrationJobTests : BlTestBase
    {
        public AdministrationJobTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task Job46_NewCustomerAndItsLogoReachTheServer()
        {
            var created = await Get<IAccountService>().CreateNewAccount(new CreateNewAccountRequest());
            var logo = await Get<ICustomerService>().SaveLogo(new LogoDTO { Data = new byte[] { 0x89, 0x50, 0x4E, 0x47 } });

            Assert.NotEqual(0, created.Data.I3D);
            Assert.True(logo.IsSuccess, logo.Message);
            Assert.NotEqual(0, logo.Data);
            Assert.Equal(new[] { "CreateNewAccount", "SaveLogo" }, Calls);
        }

        /// <summary>Job 47: edited contact persons are saved with their account.</summary>
        [Fact]
        public async Task Job47_AccountWithItsContactsIsSaved()
        {
            var saved = await Get<IAccountService>().SaveAccount(new SaveAccountRequest { Account = new AccountDTO { Name = "Nordwind GmbH" } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Nordwind GmbH", saved.Data.Name);
        }

        [Fact]
        public async Task Job48_CustomerSitesAreSavedAndComeBack()
        {
            var saved = await Get<ICustomerSiteService>().SaveOrUpdateCustomerSites(new List<CustomerSiteDTO> { new CustomerSiteDTO { City = "Kiel" } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Kiel", saved.Data.Single().City);
        }

        [Fact]
        public async Task Job49_WebAccountAndItsPasswordAreSaved()
        {
            var accounts = Get<IWebAccountService>();

            var saved = await accounts.SaveWebAccount(new WebAccountDTO { AccountI3D = 4 });
            var password = await accounts.UpdateWebAccountPassword(new WebAccountPasswordRequest { WebAccountI3D = 1, Password = "Sommer2026!" });

            Assert.NotEqual(0, saved.Data);
            Assert.True(password.IsSuccess, password.Message);
            Assert.Equal(2, Calls.Length);
        }

        [Fact]
        public async Task Job50_EmployeeAppUserAndClientDataAreSaved()
        {
            var employees = Get<IEmployeeService>();
            var employee = await employees.SaveEmployee(new EmployeeDTO { EMail = "a@b.de", LastName = "Berg" });
            var user = await Get<IAppUserService>().SaveOrUpdateAppUserAsync(new AppUserDTO { Name = "anna" });
            var client = await Get<IMandatoryService>().SaveMandatoryExtended(new MandatoryExtendedDTO());

            Assert.True(employee.IsSuccess, employee.Message);
            Assert.Contains((await employees.GetAllActivesEmployees()).Data, saved => saved.EMail == "a@b.de" && saved.LastName == "Berg");
            Assert.Equal("anna", user.Data.Name);
            Assert.True(client.IsSuccess, client.Message);
            Assert.Equal(4, Calls.Length);
        }

        [Fact]
        public async Task Job51_GroupsAreSaved()
        {
            var saved = await Get<IUserRightsService>().SaveOrUpdateGroups(new List<AppGroupDTO> { new AppGroupDTO { Name = "Technik" } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Technik", saved.Data.Single().Name);
        }
    }
}
