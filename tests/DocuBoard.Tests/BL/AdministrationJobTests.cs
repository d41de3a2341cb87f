using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Accounts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Tests.Connection;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using Bradefen.Data.WebServices.Administration;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using Bradefen.Data.WebServices.EmployeeArea;
using TaldaLia.Bradefen.WebServices.Entities.Logos;
using Bradefen.Data.WebServices.Administration.MandatoryArea;
using Bradefen.Data.WebServices.Administration.Login;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// The administration ribbon (customers, sites, web accounts, staff, rights).
    /// </summary>
    public class AdministrationJobTests : BlTestBase
    {
        public AdministrationJobTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        /// <summary>A customer added with a logo is found by the list's search with its name, and the logo is its default.</summary>
        [Fact]
        public async Task AnAddedCustomerIsListedWithItsNameAndLogo()
        {
            var accounts = Get<IAccountService>();
            var customers = Get<ICustomerService>();
            var account = (await accounts.CreateNewAccount(new CreateNewAccountRequest { MixMode = true, DefaultAccountType = AccountTypeKind.Customer })).Data;
            account.Name = "Nordwind GmbH";
            await accounts.SaveAccount(new SaveAccountRequest { Account = account, MixMode = true });
            await customers.SaveLogo(new LogoDTO { Data = new byte[] { 0x89, 0x50, 0x4E, 0x47 }, IsDefault = true, ObjectKind = BradefenObjectKindNumeric.Customer, ObjectI3D = account.I3D });

            var listed = await customers.SearchAccountsThroughPaging(new SearchAccountsThroughPagingRequest { Filter = new AccountSearchFilter { AccountI3DList = new List<int> { account.I3D } }, EntriesPerPage = 1, Page = 1 });
            var logos = await customers.GetLogos(new GetLogosFilter { OnlyDefault = true, ObjectKind = BradefenObjectKindNumeric.Customer, ObjectI3D = account.I3D });

            Assert.Contains(listed.Data.Result, item => item.I3D == account.I3D && item.AccountName == "Nordwind GmbH");
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, logos.Data.Single().Data);
        }

        /// <summary>A contact person added in the customer editor is saved with the account and comes back with it.</summary>
        [Fact]
        public async Task AContactAddedToACustomerComesBackWithTheAccount()
        {
            var accounts = Get<IAccountService>();
            var contact = new AccountAddressContactDTO { Firstname = "Anna", Lastname = "Berg" };
            var saved = await accounts.SaveAccount(new SaveAccountRequest
            {
                Account = new AccountDTO { Name = "Nordwind GmbH", Addresses = new List<AccountAddressDTO> { new AccountAddressDTO { City = "Kiel", Contacts = new List<AccountAddressContactDTO> { contact } } } },
                MixMode = true
            });

            var read = await accounts.GetAccount(new AccountFilter { MixMode = true, OldReference = new AccountFilterOldReference { Kind = AccountTypeKind.Customer, I3D = saved.Data.I3D }, AddressIsActive = true, AddressContactIsActive = true });

            Assert.Equal("Berg", read.Data.Addresses.Single().Contacts.Single().Lastname);
        }

        /// <summary>A customer's sites are saved and read back for that customer only.</summary>
        [Fact]
        public async Task ACustomersSitesAreReadBackForThatCustomer()
        {
            var sites = Get<ICustomerSiteService>();
            await sites.SaveOrUpdateCustomerSites(new List<CustomerSiteDTO> { new CustomerSiteDTO { CustomerI3D = 4, City = "Kiel" }, new CustomerSiteDTO { CustomerI3D = 5, City = "Flensburg" } });

            var read = await sites.GetCustomerSites(new CustomerSiteFilter { CustomerI3Ds = new List<int> { 4 } });

            Assert.Equal(new[] { "Kiel" }, read.Data.Select(site => site.City));
        }

        /// <summary>A web account is saved and read back by its I3D with its user name; its new password is taken (the server keeps it apart from the account).</summary>
        [Fact]
        public async Task AWebAccountIsSavedAndItsPasswordChanged()
        {
            var accounts = Get<IWebAccountService>();

            var saved = await accounts.SaveWebAccount(new WebAccountDTO { AccountI3D = 4, Email = "anna@nordwind.de", Username = "anna.berg" });
            var password = await accounts.UpdateWebAccountPassword(new WebAccountPasswordRequest { WebAccountI3D = saved.Data.Value, Password = "Sommer2026!" });

            var read = (await accounts.GetWebAccountsByI3Ds(new List<int> { saved.Data.Value })).Data.Single();
            Assert.Equal("anna@nordwind.de", read.Email);
            Assert.Equal("anna.berg", read.Username);
            Assert.True(password.IsSuccess, password.Message);
        }

        /// <summary>An employee, an app user and the client (Mandant) data are saved and come back in their lists; the employee's account is the one the employee screen reads for the employee.</summary>
        [Fact]
        public async Task EmployeeAppUserAndClientDataComeBackInTheirLists()
        {
            var employees = Get<IEmployeeService>();
            var users = Get<IAppUserService>();
            var clients = Get<IMandatoryService>();
            var employee = (await employees.SaveEmployee(new EmployeeDTO { EMail = "a@b.de", LastName = "Berg" })).Data.Value;
            await users.SaveOrUpdateAppUserAsync(new AppUserDTO { Name = "anna", EmployeeI3D = employee });
            await clients.SaveMandatoryExtended(new MandatoryExtendedDTO { Mandator = "Nordwind GmbH" });

            Assert.Contains((await employees.GetAllActivesEmployees()).Data, saved => saved.EMail == "a@b.de" && saved.LastName == "Berg");
            Assert.Contains((await users.GetAllAppUsers()).Data, saved => saved.Name == "anna");
            Assert.Equal(new[] { "anna" }, (await users.GetFilteredListAppUserWithoutPasswordAsync(new AppUserFilter { PersonalI3D = new List<int> { employee } })).Data.Select(user => user.Name));
            Assert.Contains((await clients.GetAllMandatoryExtended()).Data, saved => saved.Mandator == "Nordwind GmbH");
        }

        /// <summary>A group saved in the rights administration is among the groups read back.</summary>
        [Fact]
        public async Task ASavedGroupIsReadBack()
        {
            var rights = Get<IUserRightsService>();

            await rights.SaveOrUpdateGroups(new List<AppGroupDTO> { new AppGroupDTO { Name = "Technik" } });

            Assert.Contains((await rights.GetUserGroups()).Data, group => group.Name == "Technik");
        }
    }
}
