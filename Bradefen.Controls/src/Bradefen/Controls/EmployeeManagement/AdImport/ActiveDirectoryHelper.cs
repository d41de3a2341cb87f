/*
 * Builds employee view models from on-premise Active Directory or Azure AD, and derives an
 * uppercase short sign for an employee that no other employee already uses. GetAdEmployees passes
 * the domain to ActiveDirectoryService and returns the Result it produces. GetAzureAdEmployees
 * maps each Azure user that has both names into a new EmployeeViewModel. CreateShortSign joins
 * first and last name according to the format flags and letter counts. It then asks
 * CheckForDoubledShortSign whether that sign already exists among the parent's employees or in the
 * imported list. On a collision it builds one longer variant, and it returns null if that variant
 * collides as well.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Controls.EmployeeManagement.AdImport.AdImportLogic;
using Bradefen.Controls.EmployeeManagement.AdImport.AzureAdImportLogic;
using Bradefen.Controls.EmployeeManagement.Interfaces;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.Sales.Support;
using TaldaLia.Bradefen.WebServices.Entities.Administration.Employees.EmployeeSettings;
using Bradefen.Core;
using Bradefen.Interfaces.BL;

namespace Bradefen.Controls.EmployeeManagement.AdImport
{
    public static class ActiveDirectoryHelper
    {
        #region Helper Methods

        /// <summary>
        /// Kleinkuerzel aus Vor- und Nachname erstellen
        /// </summary>
        /// <param name="employee">Ausgewählter Mitarbeiter <see cref="Employee"/></param>
        /// <param name="importedAdEmployees">Liste der importieren Mitarbeiter aus AD <see cref="AdEmployees"/></param>
        /// <param name="parent">Mitarbeiterverwaltung mit den vorhandenen Mitarbeitern</param>
        /// <param name="numberOfLettersFromSurName">Anzahl der Zeichen des Nachnamens aus MiCenter</param>
        /// <param name="numberOfLettersFromGivenName">Anzahl der Zeichen des Vornamens aus MiCenter</param>
        /// <param name="numberOfLettersIfDoubleShortSign">Anzahl der Zeichen für das doppelte Kuerzel aus MiCenter</param>
        /// <param name="formatSurGivenName">Gibt das Format vom Nachnamen/Vornamen an</param>
        /// <param name="formatGivenSurName">Gibt das Format vom Vornamen/Nachanmen an</param>
        /// <returns>Kleinkuerzel</returns>
        public static string CreateShortSign(EmployeeViewModel employee, IList<EmployeeViewModel> importedAdEmployees, EmployeeManagementViewModel parent, int numberOfLettersFromSurName, int numberOfLettersFromGivenName, int numberOfLettersIfDoubleShortSign, bool formatSurGivenName, bool formatGivenSurName, bool doubleShortSignSurName, bool doubleShortSignGivenName)
        {
            Guard.NotNull(employee, nameof(employee));
            // The imported list must be non-empty; CheckForDoubledShortSign repeats this guard, so
            // the rule has to hold for both calls.
            Guard.NotNullOrEmpty(importedAdEmployees, nameof(importedAdEmployees));
            Guard.NotNull(parent, nameof(parent));

            // Without both names no sign can be formed, so null is returned and callers must cope
            // with a missing sign.
            if (string.IsNullOrWhiteSpace(employee.FirstName) || string.IsNullOrWhiteSpace(employee.LastName))
            {
                return null;
            }

            // Remains empty when neither format block below applies, that is, when both format
            // flags are true or both are false.
            var shortSign = "";

            // A name that fits within its letter count is used whole; otherwise it is passed to
            // Truncate with that count. The "total" flags allow numberOfLettersIfDoubleShortSign
            // extra letters for the retry after a collision. With a surname count of 3 and a
            // double count of 1, a four-letter surname misses the short count but fits the total.
            var lastnameFitsInShortCount = employee.LastName.Length <= numberOfLettersFromSurName;
            var lastnameFitsInTotalShortCount = employee.LastName.Length <= numberOfLettersFromSurName + numberOfLettersIfDoubleShortSign;

            var firstname_fitsInShortCount = employee.FirstName.Length <= numberOfLettersFromGivenName;
            var firstname_fitsInTotalShortCount = employee.FirstName.Length <= numberOfLettersFromGivenName + numberOfLettersIfDoubleShortSign;

            #region Kleinkuerzel erstellen
            //Adt.Surname/Adt.GivenName
            if (formatSurGivenName && !formatGivenSurName)
            {
                // Surname first. With surname count 3, given count 2 and the names Mustermann and
                // Max, the surname (10 letters) and the given name (3 letters) both exceed their
                // counts, so the final branch truncates both.
                if (lastnameFitsInShortCount && firstname_fitsInShortCount)
                {
                    shortSign = employee.LastName.ToUpper() + employee.FirstName.ToUpper();
                }
                else if (firstname_fitsInShortCount && !lastnameFitsInShortCount)
                {
                    shortSign = employee.LastName.Truncate(numberOfLettersFromSurName).ToUpper() + employee.FirstName.ToUpper();
                }
                else if (lastnameFitsInShortCount && !firstname_fitsInShortCount)
                {
                    shortSign = employee.LastName.ToUpper() + employee.FirstName.Truncate(numberOfLettersFromGivenName).ToUpper();
                }
                else
                {
                    shortSign = employee.LastName.Truncate(numberOfLettersFromSurName).ToUpper() + employee.FirstName.Truncate(numberOfLettersFromGivenName).ToUpper();
                }
            }

            // Adt.GivenName/Adt.Surname
            else if (!formatSurGivenName)
            {
                // Given name first. This block runs only when formatSurGivenName is false and
                // formatGivenSurName is true; its four branches mirror the surname-first block in
                // the reverse order.
                if (formatGivenSurName)
                {
                    if (firstname_fitsInShortCount && lastnameFitsInShortCount)
                    {
                        shortSign = employee.FirstName.ToUpper() + employee.LastName.ToUpper();
                    }
                    else if (firstname_fitsInShortCount && !lastnameFitsInShortCount)
                    {
                        shortSign = employee.FirstName.ToUpper() + employee.LastName.Truncate(numberOfLettersFromSurName).ToUpper();
                    }
                    else if (!firstname_fitsInShortCount && lastnameFitsInShortCount)
                    {
                        shortSign = employee.FirstName.Truncate(numberOfLettersFromGivenName).ToUpper() + employee.LastName.ToUpper();
                    }
                    else
                    {
                        shortSign = employee.FirstName.Truncate(numberOfLettersFromGivenName).ToUpper() + employee.LastName.Truncate(numberOfLettersFromSurName).ToUpper();
                    }
                }
            }
            #endregion

            #region Kleinkuerzel doppelt?
            // The result is 0, 1 or 2, with one added for each list that already holds this exact
            // sign.
            var doubledShortsignCount = CheckForDoubledShortSign(shortSign, importedAdEmployees, parent);

            if (doubledShortsignCount > 0)
            {
                #region neue Kuerzel erstellen
                // Retry for the surname-first format. The name chosen by the doubleShortSign flags
                // may use numberOfLettersIfDoubleShortSign extra letters, while the other name
                // keeps its normal count. Continuing the example with only doubleShortSignSurName
                // set: Mustermann does not fit in 3 + 1 letters, so it is truncated with 4 and Max
                // with 2.
                if (formatSurGivenName && !formatGivenSurName)
                {
                    // Only surname lengthening is set. The surname is used whole when it fits the
                    // total count and is otherwise truncated with surname count plus double count.
                    // The given name always goes through Truncate with its normal count.
                    if (doubleShortSignSurName && !doubleShortSignGivenName)
                    {
                        if (lastnameFitsInTotalShortCount && firstname_fitsInTotalShortCount)
                        {
                            shortSign = employee.LastName.ToUpper() + employee.FirstName.Truncate(numberOfLettersFromGivenName).ToUpper();
                        }
                        else if (lastnameFitsInTotalShortCount && !firstname_fitsInTotalShortCount)
                        {
                            shortSign = employee.LastName.ToUpper() + employee.FirstName.Truncate(numberOfLettersFromGivenName).ToUpper();
                        }
                        else if (!lastnameFitsInTotalShortCount && firstname_fitsInTotalShortCount)
                        {
                            shortSign = employee.LastName.Truncate(numberOfLettersFromSurName + numberOfLettersIfDoubleShortSign).ToUpper() + employee.FirstName.Truncate(numberOfLettersFromGivenName).ToUpper();
                        }
                        else
                        {
                            shortSign = employee.LastName.Truncate(numberOfLettersFromSurName + numberOfLettersIfDoubleShortSign).ToUpper() + employee.FirstName.Truncate(numberOfLettersFromGivenName).ToUpper();
                        }
                    }
                    // Only given-name lengthening is set. This mirrors the case above: the surname
                    // is always truncated with its normal count, and the given name is used whole
                    // or truncated with given count plus double count.
                    if (!doubleShortSignSurName)
                    {
                        if (doubleShortSignGivenName)
                        {
                            if (lastnameFitsInTotalShortCount && firstname_fitsInTotalShortCount)
                            {
                                shortSign = employee.LastName.Truncate(numberOfLettersFromSurName).ToUpper() + employee.FirstName.ToUpper();
                            }
                            else if (!lastnameFitsInTotalShortCount && firstname_fitsInTotalShortCount)
                            {
                                shortSign = employee.LastName.Truncate(numberOfLettersFromSurName).ToUpper() + employee.FirstName.ToUpper();
                            }
                            else if (lastnameFitsInTotalShortCount && !firstname_fitsInTotalShortCount)
                            {
                                shortSign = employee.LastName.Truncate(numberOfLettersFromSurName).ToUpper() + employee.FirstName.Truncate(numberOfLettersFromGivenName + numberOfLettersIfDoubleShortSign).ToUpper();
                            }
                            else
                            {
                                shortSign = employee.LastName.Truncate(numberOfLettersFromSurName).ToUpper() + employee.FirstName.Truncate(numberOfLettersFromGivenName + numberOfLettersIfDoubleShortSign).ToUpper();
                            }
                        }
                    }
                }

                // Retry for the given-name-first format, mirroring the block above with the names
                // in the other order. If both double flags are set or neither is, no branch runs
                // anywhere, the sign stays unchanged, and the recheck below therefore returns
                // null.
                if (formatGivenSurName && !formatSurGivenName)
                {
                    if (doubleShortSignGivenName && !doubleShortSignSurName)
                    {
                        if (firstname_fitsInTotalShortCount && lastnameFitsInTotalShortCount)
                        {
                            shortSign = employee.FirstName.ToUpper() + employee.LastName.Truncate(numberOfLettersFromSurName).ToUpper();
                        }
                        else if (!firstname_fitsInTotalShortCount && lastnameFitsInTotalShortCount)
                        {
                            shortSign = employee.FirstName.Truncate(numberOfLettersFromGivenName + numberOfLettersIfDoubleShortSign).ToUpper() + employee.LastName.Truncate(numberOfLettersFromSurName).ToUpper();
                        }
                        else if (firstname_fitsInTotalShortCount && !lastnameFitsInTotalShortCount)
                        {
                            shortSign = employee.FirstName.ToUpper() + employee.LastName.Truncate(numberOfLettersFromSurName).ToUpper();
                        }
                        else
                        {
                            shortSign = employee.FirstName.Truncate(numberOfLettersFromGivenName + numberOfLettersIfDoubleShortSign).ToUpper() + employee.LastName.Truncate(numberOfLettersFromSurName).ToUpper();
                        }
                    }
                    if (!doubleShortSignGivenName)
                    {
                        if (doubleShortSignSurName)
                        {
                            if (firstname_fitsInTotalShortCount && lastnameFitsInTotalShortCount)
                            {
                                shortSign = employee.FirstName.Truncate(numberOfLettersFromGivenName).ToUpper() + employee.LastName.ToUpper();
                            }
                            else if (!firstname_fitsInTotalShortCount && lastnameFitsInTotalShortCount)
                            {
                                shortSign = employee.FirstName.Truncate(numberOfLettersFromGivenName).ToUpper() + employee.LastName.ToUpper();
                            }
                            else if (firstname_fitsInTotalShortCount && !lastnameFitsInTotalShortCount)
                            {
                                shortSign = employee.FirstName.Truncate(numberOfLettersFromGivenName).ToUpper() + employee.LastName.Truncate(numberOfLettersFromSurName + numberOfLettersIfDoubleShortSign).ToUpper();
                            }
                            else
                            {
                                shortSign = employee.FirstName.Truncate(numberOfLettersFromGivenName).ToUpper() + employee.LastName.Truncate(numberOfLettersFromSurName + numberOfLettersIfDoubleShortSign).ToUpper();
                            }
                        }
                    }
                }
                #endregion

                #region neue Kuerzel doppelt?
                // Only one retry is made. A second collision ends the attempt, and the method
                // returns null instead of a sign.
                doubledShortsignCount = CheckForDoubledShortSign(shortSign, importedAdEmployees, parent);

                if (doubledShortsignCount > 0)
                {
                    shortSign = null;
                }
                #endregion
            }
            #endregion Kleinkuerzel doppelt?

            // Returns the uppercase sign, or null when a name is missing or both the first and the
            // retried sign collide.
            return shortSign;
        }

        /// <summary>
        /// Prüfung Kleinkuerzel, ob das Kleinkuerzel doppelt vorkommt
        /// </summary>
        /// <param name="shortSign">Zu prüfendes Kleinkuerzel</param>
        /// <param name="importedAdEmployees">Liste der importieren Mitarbeiter aus AD <see cref="AdEmployees"/></param>
        /// <param name="parent">Mitarbeiterverwaltung mit den vorhandenen Mitarbeitern</param>
        /// <returns>Anzahl der Listen, in denen das Kleinkuerzel bereits vorkommt</returns>
        private static int CheckForDoubledShortSign(string shortSign, IList<EmployeeViewModel> importedAdEmployees, EmployeeManagementViewModel parent)
        {
            Guard.NotNullOrWhiteSpace(shortSign, nameof(shortSign));
            Guard.NotNullOrEmpty(importedAdEmployees, nameof(importedAdEmployees));
            Guard.NotNull(parent, nameof(parent));

            // Counts lists, not matching employees, so several matches within one list still add
            // only one.
            var count = 0;

            if (!string.IsNullOrWhiteSpace(shortSign))
            {
                // Existing employees without a sign are skipped. String.Equals compares ordinally
                // and case-sensitively, so a stored sign in another case does not count as a match
                // for the uppercase candidate.
                if (parent.Employees.Where(f => !string.IsNullOrWhiteSpace(f.ShortSign)).Where(f => f.ShortSign.Equals(shortSign)).Count() > 0)
                {
                    count += 1;
                }

                // Signs already set on entries of the imported list count as taken as well, so two
                // imported employees are not given the same sign through this check.
                if (importedAdEmployees.Where(f => !string.IsNullOrWhiteSpace(f.ShortSign)).Where(f => f.ShortSign.Equals(shortSign)).Count() > 0)
                {
                    count += 1;
                }
            }
            return count;
        }

        #endregion Helper Methods

        #region OnPremise

        /// <summary>
        /// Gets all user information from Active Directory
        /// </summary>
        /// <param name="contactSalutations"><see cref="ContactSalutation"/></param>
        /// <param name="employeeDepartments"><see cref="EmployeeDepartment"/></param>
        public static async Task<Result<IList<EmployeeViewModel>>> GetAdEmployees(string domain, IEmployeeManagementConnector employeeManagementConnector, ObservableCollection<ContactSalutationDTO> contactSalutations, ObservableCollection<EmployeeDepartmentDTO> employeeDepartments)
        {
            Guard.NotNullOrWhiteSpace(domain, nameof(domain));
            Guard.NotNull(employeeManagementConnector, nameof(employeeManagementConnector));
            Guard.NotNull(employeeDepartments, nameof(employeeDepartments));

            // The salutation and department collections go to the service's constructor, and the
            // domain is set as a property before the fetch.
            var activeDirectoryService = new ActiveDirectoryService(contactSalutations, employeeDepartments)
            {
                Domain = domain
            };

            // Passing CancellationToken.None means the fetch cannot be cancelled from here, and
            // the service's Result, including a failure, is returned unchanged.
            var users = await activeDirectoryService.FetchAdUserInfoAsync(CancellationToken.None, employeeManagementConnector);
            return users;
        }

        #endregion

        #region Azure

        /// <summary>
        /// Gets all user information from Azure AD
        /// </summary>
        /// <param name="employeeDepartments"><see cref="EmployeeDepartment"/></param>
        /// <returns><List<EmployeeViewModel>></returns>
        public static async Task<IList<EmployeeViewModel>> GetAzureAdEmployees(string applicationId, string inventoryKey, string tenantId, IEmployeeManagementConnector employeeManagementConnector, ObservableCollection<EmployeeDepartmentDTO> employeeDepartments)
        {
            Guard.NotNullOrWhiteSpace(applicationId, nameof(applicationId));
            Guard.NotNullOrWhiteSpace(inventoryKey, nameof(inventoryKey));
            Guard.NotNullOrWhiteSpace(tenantId, nameof(tenantId));
            Guard.NotNull(employeeManagementConnector, nameof(employeeManagementConnector));
            Guard.NotNull(employeeDepartments, nameof(employeeDepartments));

            // The application id, key and tenant id are handed directly to the service, which
            // performs the Azure AD fetch.
            var azureActiveDirectoryService = new AzureActiveDirectoryService(applicationId, inventoryKey, tenantId);
            var azureActiveDirectoryUsers = await azureActiveDirectoryService.FetchAzureActiveDirectoryData();

            // Users without a given name or surname are dropped, so every returned model has the
            // two names that CreateShortSign needs.
            var users = azureActiveDirectoryUsers
                .Where(f => !string.IsNullOrWhiteSpace(f.GivenName) && !string.IsNullOrWhiteSpace(f.Surname));

            // Sales areas, support levels and cost centers are passed as empty lists, and one
            // EmployeeVariablesDTO instance is shared by all models created in the loop.
            var customerArea = new List<SalesAreaDTO>();
            var supportLevats = new List<SupportLevelDTO>();
            var costcenter = new List<CostCenterViewModel>();

            var fetchedAdEmployee = new List<EmployeeViewModel>();
            var empolyeeVariables = new EmployeeVariablesDTO();

            foreach (var azureAdEmploye in users)
            {
                // Only the fields listed here are copied. The Azure creation time becomes the
                // commencement date, and the disabled flag is the inverse of AccountEnabled.
                var emp = new EmployeeViewModel(employeeManagementConnector, customerArea, supportLevats, costcenter, employeeDepartments, empolyeeVariables)
                {
                    FirstName = azureAdEmploye.GivenName,
                    LastName = azureAdEmploye.Surname,
                    Job = azureAdEmploye.JobTitle,
                    Street = azureAdEmploye.StreetAddress,
                    Zip = azureAdEmploye.PostalCode,
                    City = azureAdEmploye.City,
                    EMail = azureAdEmploye.Mail,
                    Phone1 = azureAdEmploye.TelephoneNumber,
                    Phone2 = azureAdEmploye.Mobile,
                    CommencementDate = azureAdEmploye.CreatedDateTime,
                    AppUserIsAccountDisabled = !azureAdEmploye.AccountEnabled
                };

                fetchedAdEmployee.Add(emp);
            }

            // Returns an empty list when no Azure user has both names.
            return fetchedAdEmployee;
        }
        #endregion
    }
}
