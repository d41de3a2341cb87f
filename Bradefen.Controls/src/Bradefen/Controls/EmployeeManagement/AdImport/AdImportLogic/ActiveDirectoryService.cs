using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.DirectoryServices;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Controls.EmployeeManagement.Interfaces;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.Sales.Support;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.Administration.Employees.EmployeeSettings;

namespace Bradefen.Controls.EmployeeManagement.AdImport.AdImportLogic
{
    /// <summary>
    /// Reads the user accounts of an on-premises Active Directory domain (LDAP) as employees to import.
    /// </summary>
    public class ActiveDirectoryService
    {
        private readonly ObservableCollection<ContactSalutationDTO> _contactSalutations;
        private readonly ObservableCollection<EmployeeDepartmentDTO> _employeeDepartments;

        public string Domain { get; set; }

        public ActiveDirectoryService(ObservableCollection<ContactSalutationDTO> contactSalutations, ObservableCollection<EmployeeDepartmentDTO> employeeDepartments)
        {
            _contactSalutations = contactSalutations;
            _employeeDepartments = employeeDepartments;
        }

        /// <summary>
        /// Users without given name or surname are left out, as in the Azure import.
        /// </summary>
        public Task<Result<IList<EmployeeViewModel>>> FetchAdUserInfoAsync(CancellationToken cancellationToken, IEmployeeManagementConnector employeeManagementConnector)
        {
            return Task.Run(() =>
            {
                try
                {
                    var employees = new List<EmployeeViewModel>();
                    var variables = new EmployeeVariablesDTO();
                    using (var root = new DirectoryEntry("LDAP://" + Domain))
                    using (var searcher = new DirectorySearcher(root, "(&(objectCategory=person)(objectClass=user))"))
                    {
                        searcher.PageSize = 1000;
                        using (SearchResultCollection results = searcher.FindAll())
                        {
                            foreach (SearchResult user in results)
                            {
                                cancellationToken.ThrowIfCancellationRequested();
                                string firstName = Read(user, "givenName");
                                string lastName = Read(user, "sn");
                                if (string.IsNullOrWhiteSpace(firstName) || string.IsNullOrWhiteSpace(lastName))
                                    continue;

                                int.TryParse(Read(user, "userAccountControl"), out int accountControl);
                                DateTime.TryParse(Read(user, "whenCreated"), out DateTime created);
                                employees.Add(new EmployeeViewModel(employeeManagementConnector, new List<SalesAreaDTO>(), new List<SupportLevelDTO>(), new List<CostCenterViewModel>(), _employeeDepartments, variables)
                                {
                                    FirstName = firstName,
                                    LastName = lastName,
                                    Job = Read(user, "title"),
                                    Street = Read(user, "streetAddress"),
                                    Zip = Read(user, "postalCode"),
                                    City = Read(user, "l"),
                                    EMail = Read(user, "mail"),
                                    Phone1 = Read(user, "telephoneNumber"),
                                    Phone2 = Read(user, "mobile"),
                                    CommencementDate = created == default ? (DateTime?)null : created,
                                    AppUserIsAccountDisabled = ((AdUserAccountControl)accountControl).HasFlag(AdUserAccountControl.AccountDisable)
                                });
                            }
                        }
                    }

                    return Result<IList<EmployeeViewModel>>.AsSuccess(employees);
                }
                catch (Exception exception)
                {
                    return Result<IList<EmployeeViewModel>>.FromException(exception);
                }
            }, cancellationToken);
        }

        private static string Read(SearchResult user, string property)
        {
            return user.Properties.Contains(property) && user.Properties[property].Count > 0 ? user.Properties[property][0]?.ToString() : null;
        }
    }
}
