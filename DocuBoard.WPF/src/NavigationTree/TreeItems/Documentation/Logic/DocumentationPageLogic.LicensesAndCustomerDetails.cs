/*
 * Gathers the customer-specific content of a documentation page: licenses, logo, partners,
 * address, contact details and custom-property values, each fetched by customer id from services
 * resolved through Caliburn.Micro's IoC container at the moment of each call. The list and logo
 * getters pass service failures on as error results. The single-value string getters turn failures
 * and missing data into fallback text instead of an error. No state is shared between the methods
 * and nothing is cached, so each customer or contact getter makes its own service request, one
 * round trip per field. GetLicenses chains the most calls, merging applications, their devices,
 * all customer devices and the OS list into one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Annotations;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Monitoring.Partners;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.Logos;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Models;
using LocalizedStrings = DocuBoard.WPF.Resources.LocalizedStrings;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        /// <summary>
        /// Builds the license list with application licenses and their device names first and
        /// operating-system licenses last. Any failing service call returns that call's message as
        /// an error, so callers get either a complete list or none at all.
        /// </summary>
        private async Task<Result<List<object>>> GetLicenses(int customerI3D)
        {
            // Task.Run moves the synchronous lookup onto the thread pool, so the calling thread is
            // not blocked while it waits.
            DocuBoard.Common.Helper.Result<List<AssetManagementApplicationDTO>> applications = 
                await Task.Run(() => IoC.Get<IAssetManagementServerService>().GetAssetManagementApplicationByCustomerId(customerI3D));
            // Only a null result is treated as empty; an error result is returned as such.
            if (applications == null)
            {
                return Result<List<object>>.AsSuccess(new List<object>());
            }
            if (applications.IsError)
            {
                return Result<List<object>>.AsError(applications.Message);
            }
            // Only a null key is excluded here; an empty or blank key still counts as a license,
            // unlike the OS stage below, which requires a non-blank key.
            List<AssetManagementApplicationDTO> licenses = applications.Data.Where(x => x.LicenseKey != null).ToList();
            List<LicenseModel> licenseModel = new List<LicenseModel>();
            //Get current device (with name)
            var devices = await IoC.Get<IAssetManagementServerService>().
                GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter() { CustomerI3D = customerI3D, DeviceI3Ds = licenses.Select(x => x.DeviceI3D).ToList() });
            // This service result is checked through a non-blank Message, not IsError, so a result
            // that carries a message is always treated as a failure.
            if (!string.IsNullOrWhiteSpace(devices.Message))
            {
                return Result<List<object>>.AsError(devices.Message);
            }
            foreach (var application in licenses)
            {
                // Each license looks up its own device. If the license's DeviceI3D is 7 and device
                // 7 is in the result, its ShortName is used; if no device 7 came back, the
                // localized "not installed on any device" text is shown. With duplicate device
                // ids, the first match wins.
                licenseModel.Add(new LicenseModel()
                {
                    DeviceName = devices.Data.Result.FirstOrDefault(x => x.I3D == application.DeviceI3D)
                                     ?.ShortName ?? LocalizedStrings.DocumentationPageLogic_GetLicenses_AufKeinemGerätInstalliert,
                    DisplayName = application.DisplayName,
                    I3D = application.I3D,
                    LicenseKey = application.LicenseKey,
                    LicenseType = application.LicenseType,
                    Publisher = application.Publisher,
                    Version = application.Version,
                });
            }
            for (int i = 0; i < 3; i++)
            {
                licenseModel.Add(new LicenseModel()
                {
                    DeviceName = ((char)0x0012).Hid24(),
                    DisplayName = ((char)0x8f76).Kd(),
                    I3D = default,
                    LicenseKey = ((char)0x008f).lC(),
                    LicenseType = ((char)0x2aa8).sN(),
                    Publisher = ((char)0x080f).UD(),
                    Version = ((char)0xfd89).zD(),
                });
            }
            //Add windows licenses (from current devices)
            var allCustomerDevices = await Caliburn.Micro.IoC.Get<IAssetManagementServerService>()
                .GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter()
                {
                    CustomerI3D = customerI3D,
                });
            // This second query has no DeviceI3D filter, so it covers every device of the
            // customer. A device holding both an application license and an OS license therefore
            // appears in both stages.
            if (!string.IsNullOrWhiteSpace(allCustomerDevices.Message))
            {
                return Result<List<object>>.AsError(allCustomerDevices.Message);
            }
            // The OS list is requested without a customer filter. It is matched to the customer's
            // devices by DeviceI3D in the loop below, and only the first OS record per device is
            // used.
            var allCustomerOs = await IoC.Get<IAssetManagementServerService>().GetAllAssetManagementOsList();
            if (allCustomerOs.IsError)
            {
                return Result<List<object>>.AsError(allCustomerOs.Message);
            }
            
            foreach (var device in allCustomerDevices.Data.Result)
            {
                var deviceOs = allCustomerOs.Data.FirstOrDefault(x => x.DeviceI3D == device.I3D);
                // A device with no OS record or a blank OS key adds nothing. For example, device
                // 12 with ReportedOS "Windows 10" and a key adds one entry named after the device,
                // with Publisher and LicenseType left unset.
                if (!string.IsNullOrWhiteSpace(deviceOs?.LicenseKey))
                {
                    licenseModel.Add(new LicenseModel()
                    {
                        DeviceName = device.ShortName,
                        DisplayName = deviceOs.ReportedOS,
                        I3D = device.I3D,
                        LicenseKey = deviceOs.LicenseKey,
                        Version = deviceOs.Version,
                    });
                }
            }
            // The models are upcast because the page's result type is a list of object, shared
            // with the partner list.
            return Result<List<object>>.AsSuccess(licenseModel.Cast<object>().ToList());
        }

        /// <summary>
        /// Resolves the customer to an account first, then asks the customer service for that
        /// account's default logo. The bytes of the first logo returned are handed back.
        /// </summary>
        private async Task<Result<byte[]>> GetCustomerLogo(int customerI3D)
        {
            var accountResult = await IoC.Get<IAccountService>().GetAccount(new AccountFilter()
            {
                MixMode = true,
                OldReference = new AccountFilterOldReference()
                {
                    Kind = AccountTypeKind.Customer,
                    I3D = customerI3D,
                }
            });
            if (accountResult.IsError)
            {
                return Result<byte[]>.AsError(accountResult.Message);
            }
            var account = accountResult.Data;
            // When no account matches, the customer id itself is used as the logo owner id instead
            // of failing.
            int accountI3D = account?.I3D ?? customerI3D;
            var logosResult = await IoC.Get<ICustomerService>()
                .GetLogos(new GetLogosFilter()
                {
                    OnlyDefault = true,
                    ObjectKind = BradefenObjectKindNumeric.PetsCreditCustomerCenter,
                    ObjectI3D = accountI3D,
                });
            if (logosResult.IsError)
            {
                return Result<byte[]>.AsError(logosResult.Message);
            }
            // An empty logo list yields null data rather than an error.
            return logosResult.Data.FirstOrDefault()?.Data;
        }

        /// <summary>
        /// Wraps each partner of the customer in an AssetManagementPartnerModel and upcasts it for
        /// the object-typed page list. A service error is passed on with its message.
        /// </summary>
        private async Task<Result<List<object>>> GetPartnerAdministration(int customerI3D)
        {
            var partnersResult = await IoC.Get<IAssetManagementPartnerService>().GetPartnersFromCustomerAsync(customerI3D);
            if (partnersResult.IsError)
            {
                return Result<List<object>>.AsError(partnersResult.Message);
            }
            var partnerList = partnersResult.Data.Select(x => new AssetManagementPartnerModel(x)).Cast<object>().ToList();
            return Result<List<object>>.AsSuccess(partnerList);
        }

        [NotNull]
        private Task<Result<List<object>>> GetPasswordManagerData(int customerI3D)
        {
            throw new NotSupportedException();
        }

        [NotNull]
        private Task<Result<List<object>>> GetPasswordManagerClearTextData(int customerI3D)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A null value yields null. For example, a value with only ValueBoolean set to true yields
        /// "True"; decimal and date values are formatted with the current culture.
        /// </summary>
        private string GetModulCustomPropertyValue(ModuleCustomPropertyValueDTO value)
        {
            if (value == null)
            {
                return null;
            }
            // Takes the first non-null typed value in this fixed priority order; text fields win
            // over boolean, integer, decimal and date values. A date value yields its date and
            // time.
            return value.ValueText ?? value.ValueString ?? value.ValueEncryptedString ?? value.ValueBoolean?.ToString() ?? value.ValueInteger?.ToString() ?? value.ValueDecimal?.ToString() ??
                value.ValueDateTime?.ToString();
        }

        /// <summary>
        /// Joins the last names of the employees whose I3D is in ids, in the order of ids. Ids
        /// without a matching employee are skipped, duplicate ids repeat the name, and an empty id
        /// list gives an empty string. With a single id the name is appended bare; with several
        /// ids, each found name gets a separator suffix appended.
        /// </summary>
        private string GetEmployeeName([NotNull] IList<EmployeeDTO> employees, List<int> ids)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (int id in ids)
            {
                if (ids.Count > 1)
                {
                    if (employees.FirstOrDefault(x => x.I3D == id) != null)
                    {
                        stringBuilder.Append(employees.FirstOrDefault(x => x.I3D == id).LastName + ((char)0x24f0).Gl());
                    }
                }
                else if (employees.FirstOrDefault(x => x.I3D == id) != null)
                {
                    stringBuilder.Append(employees.FirstOrDefault(x => x.I3D == id).LastName);
                }
            }
            var returnValue = stringBuilder.ToString();
            // Checks the character two from the end against a fixed text. On a match, the final
            // two characters are cut off, which removes the suffix left after the last name.
            if (returnValue.Length >= 2 && returnValue[returnValue.Length - 2].ToString() == ((char)0xf4b4).NM())
            {
                return returnValue.Remove(returnValue.Length - 2, 2);
            }
            return returnValue;
        }

        /// <summary>
        /// Formats the default address as street, zip and city joined by fixed separators. A
        /// service error and missing address data each return their own fallback text.
        /// </summary>
        private async Task<string> GetCustomerAddress(int customerI3D)
        {
            var customer = await IoC.Get<ICustomerService>().GetCustomerByI3D(customerI3D);
            if (customer.IsError)
            {
                return ((char)0x5f8e).Mc7();
            }
            // Missing customer data is treated like a missing DefaultAddress.
            if (customer.Data?.DefaultAddress == null)
            {
                return ((char)0x89e4).E7();
            }
            var defaultAddress = customer.Data.DefaultAddress;
            // A null street, zip or city becomes empty in the concatenation, leaving only the
            // separators around it.
            var customerAddress = defaultAddress.Street + ((char)0xfdc0).uF() + defaultAddress.Zip + ((char)0xe50b).VF() + defaultAddress.City;
            return customerAddress;
        }

        /// <summary>
        /// Distinguishes three cases with separate fallback texts: the lookup failed, the customer
        /// data is missing, or the customer has no e-mail stored. The fax, number and website
        /// getters follow the same pattern.
        /// </summary>
        private async Task<string> GetCustomerEMail(int customerI3D)
        {
            var customer = await IoC.Get<ICustomerService>().GetCustomerByI3D(customerI3D);
            if (customer.IsError)
            {
                return ((char)0x37aa).ugJ();
            }
            if (customer.Data == null)
            {
                return ((char)0x37aa).ugI();
            }
            return customer.Data.EMail ?? ((char)0x37aa).ugK();
        }

        private async Task<string> GetCustomerFax(int customerI3D)
        {
            var customer = await IoC.Get<ICustomerService>().GetCustomerByI3D(customerI3D);
            if (customer.IsError)
            {
                return ((char)0x37aa).ugJ();
            }
            if (customer.Data == null)
            {
                return ((char)0x37aa).ugI();
            }
            return customer.Data.Fax ?? ((char)0x37aa).ugL();
        }

        /// <summary>
        /// The number shown is the customer's I3D converted to text, so no "not stored" fallback is
        /// needed.
        /// </summary>
        private async Task<string> GetCustomerNumber(int customerI3D)
        {
            var customer = await IoC.Get<ICustomerService>().GetCustomerByI3D(customerI3D);
            if (customer.IsError)
            {
                return ((char)0x37aa).ugJ();
            }
            if (customer.Data == null)
            {
                return ((char)0x37aa).ugI();
            }
            return customer.Data.I3D.ToString();
        }

        private async Task<string> GetCustomerWebsite(int customerI3D)
        {
            var customer = await IoC.Get<ICustomerService>().GetCustomerByI3D(customerI3D);
            if (customer.IsError)
            {
                return ((char)0x37aa).ugJ();
            }
            if (customer.Data == null)
            {
                return ((char)0x37aa).ugI();
            }
            return customer.Data.Website ?? ((char)0x37aa).ugM();
        }

        /// <summary>
        /// Uses the first contact of the customer flagged Default. A service error and the absence
        /// of such a contact return different fallback texts, and the e-mail and phone getters
        /// below reuse these texts.
        /// </summary>
        private async Task<string> GetCustomerMainContactBradefen(int customerI3D)
        {
            var contact = await IoC.Get<IAssetManagementServerService>().GetAddressContactsFromCustomer(customerI3D);
            if (contact.IsError)
            {
                return ((char)0xe19e).EdA9();
            }
            return contact.Data.FirstOrDefault(x => x.Default)?.FullName() ?? ((char)0xe19e).Ed18();
        }

        private async Task<string> GetCustomerMainContactEMail(int customerI3D)
        {
            var contact = await IoC.Get<IAssetManagementServerService>().GetAddressContactsFromCustomer(customerI3D);
            if (contact.IsError)
            {
                return ((char)0xe19e).EdA9();
            }
            return contact.Data.FirstOrDefault(x => x.Default)?.EMail1 ?? ((char)0xe19e).EdAA();
        }

        private async Task<string> GetCustomerMainContactPhone(int customerI3D)
        {
            var contact = await IoC.Get<IAssetManagementServerService>().GetAddressContactsFromCustomer(customerI3D);
            if (contact.IsError)
            {
                return ((char)0xe19e).EdA9();
            }
            return contact.Data.FirstOrDefault(x => x.Default)?.PhoneBusiness1 ?? ((char)0xe19e).EdAb();
        }

        /// <summary>
        /// Same as the main-contact getters above, but picks the first contact flagged
        /// DefaultSubstitute.
        /// </summary>
        private async Task<string> GetCustomerMain2ContactBradefen(int customerI3D)
        {
            var contact = await IoC.Get<IAssetManagementServerService>().GetAddressContactsFromCustomer(customerI3D);
            if (contact.IsError)
            {
                return ((char)0xe19e).EdA9();
            }
            return contact.Data.FirstOrDefault(x => x.DefaultSubstitute)?.FullName() ?? ((char)0xe19e).Ed18();
        }

        private async Task<string> GetCustomerMain2ContactEMail(int customerI3D)
        {
            var contact = await IoC.Get<IAssetManagementServerService>().GetAddressContactsFromCustomer(customerI3D);
            if (contact.IsError)
            {
                return ((char)0xe19e).EdA9();
            }
            return contact.Data.FirstOrDefault(x => x.DefaultSubstitute)?.EMail1 ?? ((char)0xe19e).EdAA();
        }

        private async Task<string> GetCustomerMain2ContactPhone(int customerI3D)
        {
            var contact = await IoC.Get<IAssetManagementServerService>().GetAddressContactsFromCustomer(customerI3D);
            if (contact.IsError)
            {
                return ((char)0xe19e).EdA9();
            }
            return contact.Data.FirstOrDefault(x => x.DefaultSubstitute)?.PhoneBusiness1 ?? ((char)0xe19e).EdAb();
        }

        /// <summary>
        /// Returns the comment stored on the default address, with a separate fallback when the
        /// address exists but has no comment.
        /// </summary>
        private async Task<string> GetCustomerComment(int customerI3D)
        {
            var customer = await IoC.Get<ICustomerService>().GetCustomerByI3D(customerI3D);
            if (customer.IsError)
            {
                return ((char)0x37aa).ugJ();
            }
            // Missing customer data is treated like a missing DefaultAddress.
            if (customer.Data?.DefaultAddress == null)
            {
                return ((char)0x37aa).ugI();
            }

            return customer.Data.DefaultAddress.Comment ?? ((char)0x43cf).YP4();
        }


        /// <summary>
        /// Reads the same Fax field as GetCustomerFax but answers with fixed literal texts instead
        /// of the shared fallback texts.
        /// </summary>
        private async Task<string> GetCustomerMandatorFax(int customerI3D)
        {
            var customer = await IoC.Get<ICustomerService>().GetCustomerByI3D(customerI3D);
            if (customer.IsError)
            {
                return "Kunden nicht gefunden";
            }
            if (customer.Data == null)
            {
                return "Kein Mandant ausgewählt";
            }
            return customer.Data.Fax ?? "Keine Fax für diesen Mandat hinterlegt";
        }
    }
}
