using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.Login;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Accounts;
using DocuBoard.BL.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Tests.Connection;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using Bradefen.Data.WebServices.Administration;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using Bradefen.Data.WebServices.EmployeeArea;
using TaldaLia.Bradefen.WebServices.Entities.Logos;
using Bradefen.Data.WebServices.Administration.MandatoryArea;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Monitoring.AssetManagement;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Administration.Customer.WebAccounts.BradefenWebAccountView;
using EmployeeFilter = Bradefen.BusinessLogic.Administration.Employees.EmployeeFilter;
using DocuBoard.WPF.Views.Monitoring.MonitoringShell;
using DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.Entities;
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

        /// <summary>
        /// A customer added as the add dialog does (the new account's address and contact filled in) is found by the
        /// list's search with its name, opens by its number with its name and the logo that replaced its first one,
        /// keeps its adviser (another employee, offered by first and last name; one deleted on the staff page is not offered)
        /// for the editor to save back unchanged, and is no longer found once deleted.
        /// </summary>
        [Fact]
        public async Task AnAddedCustomerIsListedOpenedAndDeleted()
        {
            var accounts = Get<IAccountService>();
            var customers = Get<ICustomerService>();
            var adviser = (await Get<IEmployeeService>().SaveEmployee(new EmployeeDTO { FirstName = "Ina", LastName = "Kranz", State = 1 })).Data;
            // An employee deleted on the staff page (PersonalAdministrationViewModel.Delete saves it with State 2) is not offered.
            var deleted = (await Get<IEmployeeService>().SaveEmployee(new EmployeeDTO { FirstName = "Olaf", LastName = "Brandt", State = 2 })).Data;
            var account = await AddCustomer("Nordwind GmbH");
            account.Adviser1I3D = adviser;
            await accounts.SaveAccount(new SaveAccountRequest { Account = account, MixMode = true });
            var first = await customers.SaveLogo(new LogoDTO { Data = new byte[] { 0x89, 0x50, 0x4E, 0x47 }, IsDefault = true, ObjectKind = BradefenObjectKindNumeric.Customer, ObjectI3D = account.I3D });
            // The customer details replace the default logo: the old one deleted, the new one saved.
            await customers.DeleteLogo(first.Data);
            await customers.SaveLogo(new LogoDTO { Data = new byte[] { 0x47, 0x49, 0x46 }, IsDefault = true, ObjectKind = BradefenObjectKindNumeric.Customer, ObjectI3D = account.I3D });

            var listed = (await Listed(account.I3D)).Single();
            var opened = await Opened(listed);
            var logos = await customers.GetLogos(new GetLogosFilter { OnlyDefault = true, ObjectKind = BradefenObjectKindNumeric.Customer, ObjectI3D = opened.I3D });
            // The editor's advisers (CustomerAdministrationViewModel.LoadCustomers): CustomerDetailViewModel.Initialize picks the
            // customer's from them, and its Save writes back the ones picked (both past the WPF stop of their message boxes).
            var advisers = (await Get<IEmployeeService>().GetEmployeePreviews(new EmployeeFilter { OnlyActive = true })).Data;
            await accounts.DeleteAccount(new DeleteAccountRequest { AccountI3D = opened.I3D, MixMode = true });

            Assert.Equal("Nordwind GmbH", listed.AccountName);
            Assert.Equal("Nordwind GmbH", opened.Name);
            Assert.Equal(new byte[] { 0x47, 0x49, 0x46 }, logos.Data.Single().Data);
            Assert.Equal((adviser, "Ina Kranz"), (opened.Adviser1I3D, advisers.SingleOrDefault(x => x.I3D == opened.Adviser1I3D)?.FullName));
            Assert.DoesNotContain(advisers, x => x.I3D == deleted);
            Assert.Empty(await Listed(account.I3D));
        }

        /// <summary>
        /// Contact persons added in the customer editor (to the customer's first address, as the contacts view does)
        /// are saved with the account and come back when the customer is opened again; one of them deleted in the
        /// reloaded editor (marked inactive by its I3D) and saved is no longer listed.
        /// </summary>
        [Fact]
        public async Task AContactAddedToACustomerComesBackWithTheAccount()
        {
            var customer = await Opened((await Listed((await AddCustomer("Fischerei Ostsee")).I3D)).Single());
            var address = customer.Addresses.First();
            address.Contacts.Add(new AccountAddressContactDTO { Firstname = "Jan", Lastname = "Petersen", AccountAddressI3D = address.I3D, IsActive = true });
            address.Contacts.Add(new AccountAddressContactDTO { Firstname = "Ole", Lastname = "Jensen", AccountAddressI3D = address.I3D, IsActive = true });
            var saved = (await Get<IAccountService>().SaveAccount(new SaveAccountRequest { Account = customer, MixMode = true })).Data;
            // As CustomerContactPersonViewModel.DeleteContactPerson on the editor reloaded from the saved account.
            var contacts = saved.Addresses.SelectMany(x => x.Contacts).ToList();
            contacts.First(x => x.I3D == contacts.Single(selected => selected.Lastname == "Jensen").I3D).IsActive = false;
            await Get<IAccountService>().SaveAccount(new SaveAccountRequest { Account = saved, MixMode = true });

            var read = await Opened((await Listed(customer.I3D)).Single());

            Assert.Equal(new[] { "Berg", "Petersen" }, read.Addresses.Single().Contacts.Select(contact => contact.Lastname));
        }

        /// <summary>
        /// A customer's sites are saved and read back for that customer only; a site deleted in the site
        /// administration (saved marked IsDeleted) is not. Of the site credentials saved, the one deleted by its I3D
        /// (CustomerSiteCredentialsViewModel) is no longer listed for the customer; one duplicated there is listed twice.
        /// </summary>
        [Fact]
        public async Task ACustomersSitesAreReadBackForThatCustomer()
        {
            var sites = Get<ICustomerSiteService>();
            var saved = await sites.SaveOrUpdateCustomerSites(new List<CustomerSiteDTO> { new CustomerSiteDTO { CustomerI3D = 4, City = "Kiel" }, new CustomerSiteDTO { CustomerI3D = 4, City = "Husum" }, new CustomerSiteDTO { CustomerI3D = 5, City = "Flensburg" } });
            var deleted = saved.Data.Single(site => site.City == "Husum");
            deleted.IsDeleted = true;
            await sites.SaveOrUpdateCustomerSites(new List<CustomerSiteDTO> { deleted });

            var kiel = saved.Data.Single(site => site.City == "Kiel").I3D;
            var credential = (await sites.SaveCustomerSiteCredential(new AssetManagementCustomerSiteCredentialDTO { CustomerI3D = 4, CustomerSiteI3D = kiel, Name = "Domäne" })).Data;
            var router = (await sites.SaveCustomerSiteCredential(new AssetManagementCustomerSiteCredentialDTO { CustomerI3D = 4, CustomerSiteI3D = kiel, Name = "Router" })).Data;
            await sites.SaveCustomerSiteCredential(new AssetManagementCustomerSiteCredentialDTO { CustomerI3D = 5, Name = "Flensburg" });
            await sites.DeleteCustomerSiteCredential(credential.I3D);
            // As CustomerSiteCredentialsViewModel.Duplicate, then Save.
            var duplicate = router.Clone();
            duplicate.I3D = 0;
            await sites.SaveCustomerSiteCredential(duplicate);

            var read = await sites.GetCustomerSites(new CustomerSiteFilter { CustomerI3Ds = new List<int> { 4 } });
            var credentials = await sites.GetCustomerSiteCredentials(new AssetManagementCustomerSiteCredentialFilter { CustomerI3Ds = new List<int> { 4 } });

            Assert.Equal(new[] { "Kiel" }, read.Data.Select(site => site.City));
            Assert.Equal(new[] { "Router", "Router" }, credentials.Data.Select(x => x.Name));
        }

        /// <summary>
        /// A web account added on the web accounts screen of a customer's contact (the customer has a second one), active
        /// and with one right ticked, is listed there again active, under its address and contact, with its user name and
        /// that right alone ticked among the web rights by category; its new password is taken (the server keeps it apart
        /// from the account).
        /// </summary>
        [Fact]
        public async Task AWebAccountAddedForACustomerIsListedAndItsPasswordChanged()
        {
            var webAccounts = Get<IWebAccountService>();
            var customer = await AddCustomer("Nordwind GmbH");
            customer.Addresses.Single().Contacts.Add(new AccountAddressContactDTO { Firstname = "Jan", Lastname = "Petersen", AccountAddressI3D = customer.Addresses.Single().I3D, IsActive = true });
            customer = (await Get<IAccountService>().SaveAccount(new SaveAccountRequest { Account = customer, MixMode = true })).Data;
            var contact = customer.Addresses.Single().Contacts.First();
            var screen = await WebAccounts().Initialize(customer, contact);
            screen.NewWebAccountCommand.Execute(null);
            screen.WebRightsTree.SelectMany(category => category.Children).First(right => right.Right.I3D == (int)SecurityRight.WebAccountManageMonResults).IsChecked = true;
            // As the screen's Save does (its message boxes are WPF's): the new account with its password, rights and links.
            var added = screen.SelectedWebAccount;
            added.Username = "anna.berg";
            added.WebAccount.Password = "Sommer2026!";
            added.WebAccount.WebRights = screen.WebRightsTree.SelectMany(category => category.Children).Where(right => right.IsChecked).Select(right => right.Right).ToList();
            added.SaveToModel();
            var saved = await webAccounts.SaveWebAccount(added.WebAccount);
            var password = await webAccounts.UpdateWebAccountPassword(new WebAccountPasswordRequest { WebAccountI3D = saved.Data.Value, Password = "Herbst2026!" });

            var reopened = await WebAccounts().Initialize(customer, contact);

            var listed = Assert.Single(reopened.WebAccounts);
            Assert.Equal(("Kiel/Hafenstraße 1", "Anna Berg", "anna.berg", true), (listed.AddressCaption, listed.Caption, listed.Username, listed.IsActive));
            Assert.Equal(new[] { (int)SecurityRight.WebAccountManageMonResults }, reopened.WebRightsTree.SelectMany(category => category.Children).Where(right => right.IsChecked).Select(right => right.Right.I3D));
            Assert.True(password.IsSuccess, password.Message);
        }

        /// <summary>
        /// A new employee (active, State 1), an app user and the client (Mandant) data are saved and come back in their
        /// lists, the staff list with the signed-in user's own record; the employee's account is the one the employee screen
        /// reads for the employee, saved without a Status as the staff page saves a new one and listed active, as the group
        /// screen's user grid lists users.
        /// </summary>
        [Fact]
        public async Task EmployeeAppUserAndClientDataComeBackInTheirLists()
        {
            var employees = Get<IEmployeeService>();
            var users = Get<IAppUserService>();
            var clients = Get<IMandatoryService>();
            var employee = (await employees.SaveEmployee(new EmployeeDTO { EMail = "a@b.de", LastName = "Berg", State = 1 })).Data.Value;
            await users.SaveOrUpdateAppUserAsync(new AppUserDTO { Name = "anna", EmployeeI3D = employee, Password = "Sommer2026!" });
            await clients.SaveMandatoryExtended(new MandatoryExtendedDTO { Mandator = "Nordwind GmbH" });

            var active = (await employees.GetAllActivesEmployees()).Data;

            Assert.Contains(active, saved => saved.EMail == "a@b.de" && saved.LastName == "Berg");
            Assert.Contains(active, saved => saved.FullName == BradefenServerFixture.UserName);
            Assert.Contains((await users.GetAllAppUsers()).Data, saved => saved.Name == "anna" && saved.Status == 1 && !saved.IsAccountDisabled);
            Assert.Equal(new[] { ("anna", (string)null) }, (await users.GetFilteredListAppUserWithoutPasswordAsync(new AppUserFilter { PersonalI3D = new List<int> { employee } })).Data.Select(user => (user.Name, user.Password)));
            Assert.Contains((await clients.GetAllMandatoryExtended()).Data, saved => saved.Mandator == "Nordwind GmbH");
        }

        /// <summary>
        /// In the rights administration, a right ticked for a new group with the user ticked in the user grid (named by its
        /// employee's name and its user name) unlocks the settings pages that check it and shows ticked when the screen is
        /// opened again; unticked, it no longer unlocks them; the user unticked from the group is no longer its member
        /// (still another group's), and a removed group is no longer listed.
        /// </summary>
        [Fact]
        public async Task ARightTickedForAGroupUnlocksItsPagesUntilUnticked()
        {
            var rights = Get<IUserRightsService>();
            var users = Get<IAppUserService>();
            var handler = new AuthenticationHandler(rights, Get<IWebAccountService>(), Get<ILicenceService>());
            var group = (await rights.SaveOrUpdateGroups(new List<AppGroupDTO> { new AppGroupDTO { Name = "Technik" } })).Data.Single();
            var other = (await rights.SaveOrUpdateGroups(new List<AppGroupDTO> { new AppGroupDTO { Name = "Vertrieb" } })).Data.Single();
            // The user grid lists the active users with an enabled account.
            var user = (await users.GetAllAppUsers()).Data.Single(x => x.Name == BradefenServerFixture.UserName && x.Status == 1 && !x.IsAccountDisabled);
            // Each named as UserGridItem names it from the user's active employee (GetAllActivesEmployees).
            var named = new UserGridItem(user, (await Get<IEmployeeService>().GetAllActivesEmployees()).Data.FirstOrDefault(x => x.I3D == user.EmployeeI3D)).DisplayName;
            // Saving as GroupManagementViewModel.Save does: the ticks added, then those taken away by their I3D.
            await users.AssignGroupToRight(new AssignGroupToRightRequest { AppGroupI3D = group.I3D, AppRightI3D = 20800083 });
            await users.AssignAppUserToGroup(new AssignAppUserToGroupRequest { AppUserI3D = user.I3D, GroupI3D = group.I3D });
            await users.AssignAppUserToGroup(new AssignAppUserToGroupRequest { AppUserI3D = user.I3D, GroupI3D = other.I3D });
            var granted = await handler.HasRight(20800083, forceReload: true);
            var ticked = (await rights.GetGroupRightAssignments()).Data.Where(x => x.GroupI3D == group.I3D).ToList();
            await rights.DeleteGroupToRightAssignment(new GroupRightAssignmentFilter { I3Ds = ticked.Select(x => x.I3D).ToList() });
            var unticked = await handler.HasRight(20800083, forceReload: true);
            var member = (await rights.GetUserGroupAssignments()).Data.Where(x => x.GroupI3D == group.I3D).Select(x => x.I3D).ToList();
            await rights.DeleteUserToGroupAssignments(new GroupUserAssignmentFilter { I3Ds = member });
            var groups = (await rights.GetUserGroupAssignments()).Data.Where(x => x.GroupI3D == group.I3D || x.GroupI3D == other.I3D).Select(x => x.GroupI3D);
            // Removing the group as RemoveGroup does.
            await rights.DeleteUserToGroupAssignments(new GroupUserAssignmentFilter { GroupI3Ds = new List<int> { group.I3D } });
            await rights.DeleteUserGroups(new List<int> { group.I3D });

            Assert.Equal($"{BradefenServerFixture.UserName} ({BradefenServerFixture.UserName})", named.Trim());
            Assert.True(granted.IsSuccess, granted.Message);
            Assert.Equal(new[] { 20800083 }, ticked.Select(x => x.RightI3D));
            Assert.False(unticked.IsSuccess);
            Assert.Equal(new[] { other.I3D }, groups);
            Assert.DoesNotContain((await rights.GetUserGroups()).Data, x => x.I3D == group.I3D);
        }

        /// <summary>
        /// A customer added as AddCustomerViewModel.Add does: the new account with its name, its address and its
        /// contact filled in, then saved.
        /// </summary>
        private async Task<AccountDTO> AddCustomer(string name)
        {
            var accounts = Get<IAccountService>();
            var account = (await accounts.CreateNewAccount(new CreateNewAccountRequest { MixMode = true, DefaultAccountType = AccountTypeKind.Customer })).Data;
            account.Name = name;
            var address = account.Addresses.First();
            address.Street = "Hafenstraße 1";
            address.Zip = "24103";
            address.City = "Kiel";
            address.CountryI3D = 1;
            address.IsActive = true;
            var contact = address.Contacts.First();
            contact.Firstname = "Anna";
            contact.Lastname = "Berg";
            contact.SalutationI3D = 2;
            contact.IsActive = true;
            return (await accounts.SaveAccount(new SaveAccountRequest { Account = account, MixMode = true })).Data;
        }

        /// <summary>The customer list's entries for an account, as the list finds an added customer.</summary>
        private async Task<List<AccountSearchItemDTO>> Listed(int accountI3D)
        {
            var found = await Get<ICustomerService>().SearchAccountsThroughPaging(new SearchAccountsThroughPagingRequest { Filter = new AccountSearchFilter { AccountI3DList = new List<int> { accountI3D } }, EntriesPerPage = 1, Page = 1 });
            return found.Data.Result;
        }

        /// <summary>A listed customer opened in the editor, as CustomerAdministrationViewModel reads it: by its customer number.</summary>
        private async Task<AccountDTO> Opened(AccountSearchItemDTO listed)
        {
            var read = await Get<IAccountService>().GetAccount(new AccountFilter
            {
                MixMode = true,
                OldReference = new AccountFilterOldReference { Kind = AccountTypeKind.Customer, I3D = listed.CustomerNumber.GetValueOrDefault() },
                AddressIsActive = true,
                AddressContactIsActive = true
            });
            return read.Data;
        }

        private WebAccountViewModel WebAccounts() => new WebAccountViewModel(null, Get<IWebAccountService>(), Get<IAccountService>(), null, null);
    }
}
