/*
 * Forwards password-manager, account, hotline-category, custom-property, employee and
 * asset-management operations to a remote web service through the shared
 * ConnectionGenericRestfulService singleton. Almost every method follows one path: it wraps its
 * arguments with GetRequestBody, hands CallAsync a lambda that picks the matching service
 * operation, awaits it, and returns the service's response unchanged. When anything inside that
 * path throws, the exception is logged through ExceptionHelper and swallowed, and a freshly built
 * response or result carrying a failed state is returned instead, so callers must inspect the
 * returned state rather than catch exceptions. A few methods convert the Response into a Result
 * through ToBradefenResult, ToSingleBradefenResult or ToBradefenIListResult, and a few skip the
 * service entirely. The class keeps no state of its own; everything shared lives in the singletons
 * and the IoC container it reaches through.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.PasswordManager;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Core.Logging;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Accounts.HotlineArea;
using Bradefen.Data.WebServices.Administration;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.Administration.Customization;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.PasswordManager;
using Bradefen.Settings.Core;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline;
using TaldaLia.Bradefen.WebServices.RestRequests;
using TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager;
using DocuBoard.BL.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen.PasswordManager
{
    /// <summary>
    /// Implements IPasswordManagerConnector without fields or a constructor, so every instance
    /// behaves the same and methods can be called in any order; the only shared state is in
    /// ConnectionGenericRestfulService.Instance, ExceptionHelper.Instance and the IoC container.
    /// </summary>
    public class PasswordManagerService : IPasswordManagerConnector
    {
        /// <summary>
        /// Get PasswordManagerLogs by filter
        /// </summary>
        /// <param name="filter">The filter</param>
        /// <returns>Result object</returns>
        public async Task<Response<PasswordManagerLogDTO>> GetPasswordManagerLogs(PasswordManagerLogFilter filter)
        {
            // The try covers building the request body as well as the awaited call, so a failure
            // in either step ends in the failed response below instead of propagating.
            try
            {
                // GetRequestBody wraps the filter, and the lambda given to CallAsync selects
                // GetPasswordManagerLogs on the service instance; the awaited Response is returned
                // exactly as the service produced it, including a failed state the server itself
                // reported.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetPasswordManagerLogs(ConnectionGenericRestfulService.GetRequestBody(filter)));
            }
            catch (Exception e)
            {
                // The exception is logged and then dropped, and control falls through to the
                // failed response after the catch block.
                ExceptionHelper.Instance.LogException(e);
            }

            // Only ResultState is set to Failed; message, description and code stay at their
            // defaults, so a caller sees that the call failed but not why.
            return Response<PasswordManagerLogDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Save password manager log
        /// </summary>
        /// <param name="logDto">The log DTO</param>
        /// <returns>Result object</returns>
        public async Task<Response<PasswordManagerLogDTO>> SavePasswordManagerLog(PasswordManagerLogDTO logDto)
        {
            try
            {
                // The DTO is passed whole to SavePasswordManagerLog, and the reply is typed on
                // PasswordManagerLogDTO rather than being a bare Response.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.SavePasswordManagerLog(ConnectionGenericRestfulService.GetRequestBody(logDto)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            // Same failure shape as the read methods, so callers of both can handle errors the
            // same way.
            return Response<PasswordManagerLogDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Validate authentication PIN
        /// </summary>
        /// <param name="authenticationPin">The authentication PIN</param>
        /// <returns>Result object</returns>
        public async Task<Response> ValidateAuthenticationPin(string authenticationPin)
        {
            try
            {
                // The PIN string goes through the same GetRequestBody wrapping as the object
                // arguments; whether it was accepted is decided by the server and read from the
                // returned Response's state.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.ValidateAuthenticationPin(ConnectionGenericRestfulService.GetRequestBody(authenticationPin)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            // Methods returning the non-generic Response build their failure through
            // Response.ShowResponse instead of the generic Response<T>.ShowResponse.
            return Response.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get Rights for current user
        /// </summary>
        /// <returns>The rights of the current user</returns>
        public async Task<Result<IList<AppRightPreviewDTO>>> GetRightsFromCurrentUserAsync()
        {
            // Unlike the service wrappers, this resolves IUserRightsService from the
            // Caliburn.Micro IoC container on each call and has no try/catch, so a resolution
            // failure or an exception from GetRightsFromCurrentUser reaches the caller;
            // ToBradefenResult then turns that service's answer into the Result shape this
            // interface returns.
            return (await IoC.Get<IUserRightsService>().GetRightsFromCurrentUser(false)).ToBradefenResult();
        }

        /// <summary>
        /// Get PasswordManagerCustomersEmployeesRights data
        /// </summary>
        /// <param name="getPasswordManagerCustomersEmployeesRightsRequest">The getPasswordManagerCustomersEmployeesRights</param>
        /// <returns>Result object</returns>
        public async Task<Response<PasswordManagerCustomerEmployeesRightsDTO>> GetPasswordManagerCustomersEmployeesRights(GetPasswordManagerCustomersEmployeesRightsRequest getPasswordManagerCustomersEmployeesRightsRequest)
        {
            try
            {
                // The request object is forwarded unchanged; any filtering of customers, employees
                // or rights happens on the server side.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetPasswordManagerCustomersEmployeesRights(ConnectionGenericRestfulService.GetRequestBody(getPasswordManagerCustomersEmployeesRightsRequest)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<PasswordManagerCustomerEmployeesRightsDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get PasswordManagerPropertyValueSealInformation data
        /// </summary>
        /// <param name="filter">The filter</param>
        /// <returns>Result object</returns>
        public async Task<Response<PasswordManagerPropertyValueSealInformationDTO>> GetPasswordManagerPropertyValueSealInformations(PasswordManagerPropertyValueSealInformationFilter filter)
        {
            try
            {
                // Passes the filter to GetPasswordManagerPropertyValueSealInformations and returns
                // the typed response untouched.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetPasswordManagerPropertyValueSealInformations(ConnectionGenericRestfulService.GetRequestBody(filter)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<PasswordManagerPropertyValueSealInformationDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get PasswordManagerSettings data
        /// </summary>
        /// <returns>Result object</returns>
        public async Task<Response<PasswordManagerSettingsDTO>> GetPasswordManagerSettings()
        {
            try
            {
                // GetRequestBody is called without arguments here, producing the body for an
                // operation that takes no input.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetPasswordManagerSettings(ConnectionGenericRestfulService.GetRequestBody()));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            // Exceptions from the parameterless call are converted in the same way, so a settings
            // read never throws to the caller.
            return Response<PasswordManagerSettingsDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Update PasswordManagerSettings data
        /// </summary>
        /// <param name="settings">The settings</param>
        /// <returns>Result object</returns>
        public async Task<Response> UpdatePasswordManagerSettings(PasswordManagerSettingsDTO settings)
        {
            try
            {
                // The settings DTO is sent as a whole; the non-generic Response only reports
                // whether the update succeeded.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.UpdatePasswordManagerSettings(ConnectionGenericRestfulService.GetRequestBody(settings)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get password manager guidelines data
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>Result object</returns>
        public async Task<Response<PasswordManagerGuidelineDTO>> GetPasswordManagerGuidelines(PasswordManagerGuidelineFilter filter)
        {
            try
            {
                // Guideline selection depends entirely on the filter sent to the server; nothing
                // is filtered locally.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetPasswordManagerGuidelines(ConnectionGenericRestfulService.GetRequestBody(filter)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<PasswordManagerGuidelineDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Save password manager guideline
        /// </summary>
        /// <param name="guideline">The guideline</param>
        /// <returns>Result object</returns>
        public async Task<Response<PasswordManagerGuidelineDTO>> SavePasswordManagerGuideline(PasswordManagerGuidelineDTO guideline)
        {
            try
            {
                // The typed reply on PasswordManagerGuidelineDTO lets the caller read back what
                // the server stored for the guideline.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.SavePasswordManagerGuideline(ConnectionGenericRestfulService.GetRequestBody(guideline)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<PasswordManagerGuidelineDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Delete password manager guideline
        /// </summary>
        /// <param name="guidelineI3D">The guidelineI3D</param>
        /// <returns>Result object</returns>
        public async Task<Response> DeletePasswordManagerGuideline(int guidelineI3D)
        {
            try
            {
                // Deletion is addressed by the integer key alone; a value that matches no
                // guideline is handled by the server, not checked here.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.DeletePasswordManagerGuideline(ConnectionGenericRestfulService.GetRequestBody(guidelineI3D)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get PasswordManagerCustomerCategories data
        /// </summary>
        /// <param name="customerI3D">The customerI3D</param>
        /// <returns>Result object</returns>
        public async Task<Response<PasswordManagerCustomerCategoryDTO>> GetPasswordManagerCustomerCategories(int customerI3D)
        {
            try
            {
                // The customer key is wrapped as the request body; a key of zero or a missing
                // customer is passed through for the server to judge.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetPasswordManagerCustomerCategories(ConnectionGenericRestfulService.GetRequestBody(customerI3D)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<PasswordManagerCustomerCategoryDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Save or update tree data for the customer with password manager guideline data
        /// </summary>
        /// <param name="saveOrUpdatePasswordManagerCustomerCategoriesRequest">The saveCustomerTreeData</param>
        /// <returns>Result object</returns>
        public async Task<Response> SaveOrUpdatePasswordManagerCustomerCategories(SaveOrUpdatePasswordManagerCustomerCategoriesRequest saveOrUpdatePasswordManagerCustomerCategoriesRequest)
        {
            try
            {
                // The whole request object, holding the category tree data, is forwarded in a
                // single call, so the save or update succeeds or fails as one unit from this side.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.SaveOrUpdatePasswordManagerCustomerCategories(ConnectionGenericRestfulService.GetRequestBody(saveOrUpdatePasswordManagerCustomerCategoriesRequest)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get AccountVPNAccess data
        /// </summary>
        /// <param name="accountI3D">The accountI3D</param>
        /// <returns>Result object</returns>
        public async Task<Response<AccountVPNAccessDTO>> GetAccountVPNAccesses(int accountI3D)
        {
            try
            {
                // Looks up VPN access entries for the given account key with no local validation
                // of the key.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetAccountVPNAccesses(ConnectionGenericRestfulService.GetRequestBody(accountI3D)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<AccountVPNAccessDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Save AccountVPNAccess data
        /// </summary>
        /// <param name="saveAccountVPNAccessesRequest">The saveAccountVPNAccesses</param>
        /// <returns>Result object</returns>
        public async Task<Response> SaveAccountVPNAccesses(SaveAccountVPNAccessesRequest saveAccountVPNAccessesRequest)
        {
            try
            {
                // The save request is forwarded as is; its contents are not inspected before
                // sending.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.SaveAccountVPNAccesses(ConnectionGenericRestfulService.GetRequestBody(saveAccountVPNAccessesRequest)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get PasswordManagerExternalApplications data
        /// </summary>
        /// <param name="categoryI3D">The categoryI3D</param>
        /// <returns>Result object</returns>
        public async Task<Response<ExternalApplicationDTO>> GetPasswordManagerExternalApplications(int categoryI3D)
        {
            try
            {
                // Uses the category key as the only input, so the external applications returned
                // are those the server links to that category.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetPasswordManagerExternalApplications(ConnectionGenericRestfulService.GetRequestBody(categoryI3D)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<ExternalApplicationDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Save PasswordManagerExternalApplications data
        /// </summary>
        /// <param name="savePasswordManagerExternalApplicationsRequest">The savePasswordManagerExternalApplications</param>
        /// <returns>Result object</returns>
        public async Task<Response> SavePasswordManagerExternalApplications(SavePasswordManagerExternalApplicationsRequest savePasswordManagerExternalApplicationsRequest)
        {
            try
            {
                // Forwards the save request and returns the server's Response, whose state tells
                // the caller whether the applications were stored.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.SavePasswordManagerExternalApplications(ConnectionGenericRestfulService.GetRequestBody(savePasswordManagerExternalApplicationsRequest)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Gets all custom hotline categories
        /// </summary>
        /// <param name="getCustomHotlineCategoriesRequest">Request object to filter custom categories</param>
        /// <returns>A result object</returns>
        public async Task<Response<HotlineCustomCategoryDTO>> GetCustomHotlineCategories(GetCustomHotlineCategoriesRequest getCustomHotlineCategoriesRequest)
        {
            try
            {
                // The request object decides which custom hotline categories come back; this
                // method adds no filtering of its own.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetCustomHotlineCategories(ConnectionGenericRestfulService.GetRequestBody(getCustomHotlineCategoriesRequest)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<HotlineCustomCategoryDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Saves a custom hotline category
        /// </summary>
        /// <param name="customCategory">The custom category</param>
        /// <returns>A result object that contains the newly created custom category</returns>
        public async Task<Response<HotlineCustomCategoryDTO>> SaveHotlineCustomCategory(HotlineCustomCategoryDTO customCategory)
        {
            try
            {
                // The reply is typed on HotlineCustomCategoryDTO, so a successful save carries the
                // category as stored by the server.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.SaveHotlineCustomCategory(ConnectionGenericRestfulService.GetRequestBody(customCategory)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<HotlineCustomCategoryDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get custom property structure for a module
        /// </summary>
        /// <param name="filter">The filter</param>
        /// <returns>Result object</returns>
        public async Task<Response<ModuleCustomPropertyDTO>> GetCustomPropertyStructureForModule(CustomPropertyFilter filter)
        {
            try
            {
                // Fetches the custom property structure matching the filter; a failure leaves the
                // caller with an empty failed response rather than an exception.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetCustomPropertyStructureForModule(ConnectionGenericRestfulService.GetRequestBody(filter)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<ModuleCustomPropertyDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Save custom property structure for a module
        /// </summary>
        /// <param name="saveCustomPropertyStructureRequest">The save custom property structure request</param>
        /// <returns>Result object</returns>
        public async Task<Response> SaveCustomPropertyStructure(SaveCustomPropertyStructureRequest saveCustomPropertyStructureRequest)
        {
            try
            {
                // The structure request is sent unchanged and the plain Response reports success
                // or failure.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.SaveCustomPropertyStructure(ConnectionGenericRestfulService.GetRequestBody(saveCustomPropertyStructureRequest)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get custom property values
        /// </summary>
        /// <param name="filter">The filter</param>
        /// <returns>Result object</returns>
        public async Task<Response<ModuleCustomPropertyValueDTO>> GetCustomPropertyValues(CustomPropertyValueFilter filter)
        {
            try
            {
                // Reads custom property values through the same wrap-call-return path as the
                // structure lookup above.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetCustomPropertyValues(ConnectionGenericRestfulService.GetRequestBody(filter)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<ModuleCustomPropertyValueDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Save custom property values
        /// </summary>
        /// <param name="saveCustomPropertyValuesRequest">The save custom property values request</param>
        /// <returns>Result object</returns>
        public async Task<Response> SaveCustomPropertyValues(SaveCustomPropertyValuesRequest saveCustomPropertyValuesRequest)
        {
            try
            {
                // Saves property values; when a structure save is also needed, calling
                // SaveCustomPropertyStructure first is up to the caller, since this method does
                // not do it.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.SaveCustomPropertyValues(ConnectionGenericRestfulService.GetRequestBody(saveCustomPropertyValuesRequest)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Gets all custom hotline items depending on the categoryI3D in the filter
        /// </summary>
        /// <param name="getCustomHotlineItemsRequest">Request object to filter the custom hotline items</param>
        /// <returns>A result object</returns>
        public async Task<Response<HotlineCustomItemDTO>> GetCustomHotlineItems(GetCustomHotlineItemsRequest getCustomHotlineItemsRequest)
        {
            try
            {
                // The category that limits the items is carried inside the request object, not
                // passed as a separate argument.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetCustomHotlineItems(ConnectionGenericRestfulService.GetRequestBody(getCustomHotlineItemsRequest)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<HotlineCustomItemDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Saves a custom hotline item
        /// </summary>
        /// <param name="customItem">The custom item</param>
        /// <returns>A result object that contains the newly created custom item</returns>
        public async Task<Response<HotlineCustomItemDTO>> SaveHotlineItem(HotlineCustomItemDTO customItem)
        {
            try
            {
                // Returns the typed item reply so the caller can pick up the saved item from the
                // response.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.SaveHotlineItem(ConnectionGenericRestfulService.GetRequestBody(customItem)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<HotlineCustomItemDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Deletes a custom hotline item
        /// </summary>
        /// <param name="customItem">The custom item</param>
        /// <returns>A result object</returns>
        public async Task<Response> DeleteCustomhotlineItem(HotlineCustomItemDTO customItem)
        {
            try
            {
                // Unlike DeletePasswordManagerGuideline, deletion here sends the whole DTO instead
                // of only a key.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.DeleteCustomhotlineItem(ConnectionGenericRestfulService.GetRequestBody(customItem)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Authenticate login
        /// </summary>
        /// <param name="authenticateLoginRequest">The authenticate login request</param>
        /// <returns>Result object</returns>
        public async Task<Response> AuthenticateLogin(AuthenticateLoginRequest authenticateLoginRequest)
        {
            try
            {
                // The lambda parameter is named x rather than p, but the flow matches the other
                // wrappers: wrap, call, return the Response as received.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AuthenticateLogin(ConnectionGenericRestfulService.GetRequestBody(authenticateLoginRequest)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get FilteredListAppUser data without password
        /// </summary>
        /// <param name="filter">The filter</param>
        /// <returns>Result object</returns>
        public async Task<Response<AppUserDTO>> GetFilteredListAppUserWithoutPassword(AppUserFilter filter)
        {
            try
            {
                // The filter is forwarded to an operation that returns app users without password
                // data; nothing is stripped or changed locally.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetFilteredListAppUserWithoutPassword(ConnectionGenericRestfulService.GetRequestBody(filter)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<AppUserDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get LoggedInUser data
        /// </summary>
        /// <returns>Result object</returns>
        public Task<Response<EmployeePreviewDTO>> GetLoggedInUser()
        {
            // Neither async nor wrapped in try/catch: the task from CallAsync is handed back
            // directly, so an exception thrown while building the call or while the task runs
            // reaches the caller instead of becoming a failed response.
            return ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetLoggedInUser(ConnectionGenericRestfulService.GetRequestBody()));
        }

        /// <summary>
        /// Get GetEmployeeDepartments data
        /// </summary>
        /// <returns>Result object</returns>
        public async Task<Response<EmployeeDepartmentDTO>> GetEmployeeDepartments()
        {
            try
            {
                // Parameterless call with an empty request body; the departments come back in the
                // typed response.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetEmployeeDepartments(ConnectionGenericRestfulService.GetRequestBody()));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<EmployeeDepartmentDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get AllActiveEmployee data
        /// </summary>
        /// <returns>Result object</returns>
        public async Task<Response<EmployeeDTO>> GetAllActiveEmployees()
        {
            try
            {
                // Also parameterless; which employees count as active is decided by the server.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetAllActiveEmployees(ConnectionGenericRestfulService.GetRequestBody()));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<EmployeeDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Search accounts data
        /// </summary>
        /// <param name="searchAccountsThroughPagingRequest">The searchAccountsThroughPaging</param>
        /// <returns>Result object</returns>
        public async Task<Response<AccountSearchItemDTO>> SearchAccounts(SearchAccountsThroughPagingRequest searchAccountsThroughPagingRequest)
        {
            try
            {
                // The raw service reply is kept in a local so it can be reshaped before returning;
                // if result or its Result is null, the member access below throws and the catch
                // returns the failed response.
                var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.SearchAccounts(ConnectionGenericRestfulService.GetRequestBody(searchAccountsThroughPagingRequest)));
                // The global:: prefix is needed because inside the DocuBoard.BL.Bradefen namespace
                // a bare Bradefen.Host would resolve relative to that namespace rather than to the
                // root one.
                return Response<AccountSearchItemDTO>.ShowResponse(new global::Bradefen.Host.Messages.Response
                {
                    // The four command-result fields are copied one by one so the server's state,
                    // message, description and code all survive the reshaping.
                    CommandResult = new CommandResult
                    {
                        ResultState = result.CommandResult.ResultState,
                        ResultMessage = result.CommandResult.ResultMessage,
                        ResultDescription = result.CommandResult.ResultDescription,
                        ResultCode = result.CommandResult.ResultCode
                    },
                    Result = result.Result.Result
                });
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            // Reached only after an exception; a failed state reported by the server itself is
            // returned through the copied command result above, not through this path.
            return Response<AccountSearchItemDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Delete account
        /// </summary>
        /// <param name="accountI3D">The accountI3D</param>
        /// <param name="mixMode">The mixMode</param>
        /// <returns>The result</returns>
        public async Task<Result> DeleteAccountAsync(int accountI3D, bool mixMode)
        {
            try
            {
                // Sends only the account key and converts the Response to a Result with
                // ToBradefenResult, so callers of this method work with the Result type instead of
                // Response.
                return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAccount(ConnectionGenericRestfulService.GetRequestBody(accountI3D)))).ToBradefenResult();
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            // On an exception the result carries the CR_AccountNotDeleted resource text as its
            // message and an empty description, unlike the Response wrappers, which set no
            // message.
            return new Result(false, BradefenResources.CR_AccountNotDeleted, string.Empty);
        }

        /// <summary>
        /// Save account
        /// </summary>
        /// <param name="account">The account</param>
        /// <param name="mixMode">Mix mode</param>
        /// <param name="isDataImport">The isDataImport</param>
        /// <returns>The result</returns>
        public async Task<Result<AccountDTO>> SaveAccountAsync(AccountDTO account, bool mixMode, bool isDataImport)
        {
            try
            {
                // ToSingleBradefenResult turns the service response into a Result typed on
                // AccountDTO.
                return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAccount(ConnectionGenericRestfulService.GetRequestBody(account)))).ToSingleBradefenResult();
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            // The failure result pairs the CR_AccountNotSaved text with a null account, so callers
            // must check the success flag before using the data.
            return new Result<AccountDTO>(false, BradefenResources.CR_AccountNotSaved, string.Empty, null);
        }

        /// <summary>
        /// Get account
        /// </summary>
        /// <param name="filter">The filter</param>
        /// <returns>The result object</returns>
        public async Task<Result<AccountDTO>> GetAccountAsync(AccountFilter filter)
        {
            try
            {
                // The response is kept in a typed local so that only the conversion on the next
                // line decides the outcome.
                Response<AccountDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAccount(ConnectionGenericRestfulService.GetRequestBody(filter)));

                // Converts the service answer into a Result holding one AccountDTO; a failed state
                // from the server flows through this conversion rather than the catch.
                return response.ToSingleBradefenResult();
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            // Any exception during lookup is reported with the CR_ValueNotFound text through the
            // two-argument Result constructor, so a transport error looks to the caller like a
            // missing account.
            return new Result<AccountDTO>(false, BradefenResources.CR_ValueNotFound);
        }

        /// <summary>
        /// Create an empty account
        /// </summary>
        /// <param name="accountTypeI3D">The accountTypeI3D</param>
        /// <param name="defaultAccountType">The defaultAccountType</param>
        /// <param name="mixMode">The mixMode</param>
        /// <returns>The asynchronous result</returns>
        public async Task<Result<AccountDTO>> CreateNewAccountAsync(int? accountTypeI3D, AccountTypeKind? defaultAccountType, bool mixMode)
        {
            // Builds the account locally without contacting the service. The type key comes from
            // accountTypeI3D when it has a value; otherwise defaultAccountType decides: for
            // example null with Password gives 2, null with any other kind or with null gives 3,
            // and 5 with Password stays 5.
            AccountDTO account = new AccountDTO()
            {
                Active = true,
                AccountTypeI3D = accountTypeI3D ?? (defaultAccountType == AccountTypeKind.Password ? 2 : 3),
                IsManaged = false,
                IsPrivate = false,
                IsHidden = false,
                InitialPasswordChanged = false,
                DisplayStructure = (int)AccountDisplayStructure.Standard,
                FlagColor = AccountFlagColor.NoFlag,
                PasswordComplexity = AccountPasswordComplexity.Low
            };
            // Reads from the central archive settings which value applies for the account owner;
            // that value is then passed to SetUser to fill in the owner on the new account.
            string ownerProperty = CentralArchiveServiceProvider.Instance.CentralArchiveService.CentralArchiveSettings.EmployeeApplies(EmployeeApplyType.AccountOwner);
            // SetUser is awaited before anything is returned, and the account is only handed out
            // after this step has finished.
            Result result = await account.SetUser(ownerProperty);
            // Only Cancelled and Failed are handled; every other state, success included, falls
            // through to the successful return.
            switch (result.ResultState)
            {
                case ResultState.Cancelled:
                    // A cancellation discards whatever message SetUser gave and reports the
                    // CR_CreateNewAccount resource text with no account.
                    return new Result<AccountDTO>(false, BradefenResources.CR_CreateNewAccount, string.Empty, null);
                case ResultState.Failed:
                    // A failure keeps SetUser's own message and description so the caller sees its
                    // reason, again without returning the account.
                    return new Result<AccountDTO>(false, result.ResultMessage, result.ResultDescription, null);
            }

            // The account is only returned on this path, with a null message and empty
            // description; there is no try/catch, so an exception from the settings lookup or
            // SetUser reaches the caller.
            return new Result<AccountDTO>(true, null, string.Empty, account);
        }

        /// <summary>
        /// Send mail
        /// </summary>
        /// <param name="sendMailRequest">The Request</param>
        /// <returns>The Response</returns>
        public async Task<Response> SendMail(SendMailRequest sendMailRequest)
        {
            try
            {
                // The whole mail request is forwarded; the mail is sent, or not, by the server.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.SendMail(ConnectionGenericRestfulService.GetRequestBody(sendMailRequest)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get employees by filter
        /// </summary>
        /// <param name="filter">The filter</param>
        /// <returns>Result object</returns>
        public async Task<Response<EmployeeDTO>> GetEmployeesByFilter(EmployeeDTOFilter filter)
        {
            try
            {
                // Employee selection is done by the server using the filter as sent.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetEmployeesByFilter(ConnectionGenericRestfulService.GetRequestBody(filter)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<EmployeeDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get password manager guideline excluded customers
        /// </summary>
        /// <param name="filter">The filter</param>
        /// <returns>Activity of performing a job</returns>
        public async Task<Response<PasswordManagerGuidelineExcludedCustomerDTO>> GetPasswordManagerGuidelineExcludedCustomers(PasswordManagerGuidelineExcludedCustomersFilter filter)
        {
            try
            {
                // Returns the excluded customers matching the filter in a response typed on
                // PasswordManagerGuidelineExcludedCustomerDTO.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetPasswordManagerGuidelineExcludedCustomers(ConnectionGenericRestfulService.GetRequestBody(filter)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<PasswordManagerGuidelineExcludedCustomerDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Save password manager guideline excluded customer
        /// </summary>
        /// <param name="excludedCustomer">The guidelineExcludedCustomer</param>
        /// <returns>Activity of performing a job</returns>
        public async Task<Response<PasswordManagerGuidelineExcludedCustomerDTO>> SavePasswordManagerGuidelineExcludedCustomer(PasswordManagerGuidelineExcludedCustomerDTO excludedCustomer)
        {
            try
            {
                // The typed reply carries the excluded-customer entry as the server stored it.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.SavePasswordManagerGuidelineExcludedCustomer(ConnectionGenericRestfulService.GetRequestBody(excludedCustomer)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<PasswordManagerGuidelineExcludedCustomerDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Delete password manager guideline excluded customer
        /// </summary>
        /// <param name="excludedCustomer">The excludedCustomer</param>
        /// <returns>Result object</returns>
        public async Task<Response> DeletePasswordManagerGuidelineExcludedCustomer(PasswordManagerGuidelineExcludedCustomerDTO excludedCustomer)
        {
            try
            {
                // Like the hotline item delete, this sends the full DTO rather than a key.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.DeletePasswordManagerGuidelineExcludedCustomer(ConnectionGenericRestfulService.GetRequestBody(excludedCustomer)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get customer access data for export
        /// </summary>
        /// <param name="customerI3D">The customerI3D</param>
        /// <param name="type">Type of export</param>
        /// <param name="exportFileAndImageData">A bool value to indicate whether we want to export the files and images</param>
        /// <returns>Result object</returns>
        public async Task<Response<CustomerAccessDataExportDTO>> GetCustomerAccessDataForExport(int customerI3D, CustomerAccessDataExportType type, bool exportFileAndImageData)
        {
            try
            {
                // Each of the three arguments gets its own GetRequestBody wrapper and is passed as
                // a separate parameter, not merged into one request object.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetCustomerAccessDataForExport(ConnectionGenericRestfulService.GetRequestBody(customerI3D), ConnectionGenericRestfulService.GetRequestBody(type), ConnectionGenericRestfulService.GetRequestBody(exportFileAndImageData)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            // An exception during export retrieval yields the usual failed response with no export
            // data.
            return Response<CustomerAccessDataExportDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get all customer accounts with access data
        /// </summary>
        /// <returns>Result object</returns>
        public async Task<Response<AccountSearchItemDTO>> GetAllCustomerAccountsWithAccessData()
        {
            // Awaited but without try/catch, so exceptions from the call surface to the caller
            // when it awaits this task.
            return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetAllCustomerAccountsWithAccessData(ConnectionGenericRestfulService.GetRequestBody()));
        }

        /// <summary>
        /// Checks if users own mandator has an export licence
        /// </summary>
        /// <returns>A bool value</returns>
        public Task<bool> CheckForExportLicense()
        {
            // Always returns a completed task holding true; no licence is looked up.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Checks if the user has the rights to export the access data
        /// </summary>
        /// <returns>A bool value</returns>
        public Task<bool> CheckForExportUserRight()
        {
            // Always returns true without checking any user right, so the export always looks
            // permitted to callers.
            return Task.FromResult(true);
        }

        /// <summary>
        /// Get PasswordManagerGetAvailableCategoriesForCustomerFromEmployee data
        /// </summary>
        /// <param name="filter">The filter</param>
        /// <returns>Result object</returns>
        public async Task<Result<IList<HotlineCustomCategoryDTO>>> PasswordManagerGetAvailableCategoriesForCustomerFromEmployee(PasswordManagerGetAvailableCategoriesForCustomerFromEmployeeFilter filter)
        {
            try
            {
                // ToBradefenIListResult converts the service response into a Result over an IList
                // of categories.
                return (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.PasswordManagerGetAvailableCategoriesForCustomerFromEmployee(ConnectionGenericRestfulService.GetRequestBody(filter)))).ToBradefenIListResult();
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            // On an exception the result carries a dedicated error resource text and a null list,
            // so callers must check success before iterating.
            return new Result<IList<HotlineCustomCategoryDTO>>(false, BradefenResources.Err_PasswordManagerGetAvailableCategoriesForCustomerFromEmployee, string.Empty, null);
        }

        /// <summary>
        /// Get own mandator customerI3D
        /// </summary>
        /// <returns>The result</returns>
        public Task<int?> GetOwnMandatorCustomerI3D()
        {
            // Always completes with null, without any service call or await.
            return Task.FromResult<int?>(null);
        }

        /// <summary>
        /// Get GetAllActiveAssetManagementDevicesFromCustomer data
        /// </summary>
        /// <param name="filter">The filter</param>
        /// <returns>Result object</returns>
        public async Task<Response<AssetManagementDeviceDTO>> GetAllActiveAssetManagementDevicesFromCustomer(AssetManagementDeviceShortFilter filter)
        {
            try
            {
                // The short device filter decides which customer's active devices the server
                // returns.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetAllActiveAssetManagementDevicesFromCustomer(ConnectionGenericRestfulService.GetRequestBody(filter)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            return Response<AssetManagementDeviceDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }

        /// <summary>
        /// Get GetAllAssetManagementNetworkAdapter data
        /// </summary>
        /// <param name="deviceI3D">The deviceI3D</param>
        /// <returns>Result object</returns>
        public async Task<Response<AssetManagementNetworkAdapterDTO>> GetAllAssetManagementNetworkAdapter(int deviceI3D)
        {
            try
            {
                // The device key is the only input; adapters of that device come back in the typed
                // response.
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(p => p.GetAllAssetManagementNetworkAdapter(ConnectionGenericRestfulService.GetRequestBody(deviceI3D)));
            }
            catch (Exception e)
            {
                ExceptionHelper.Instance.LogException(e);
            }

            // Final failure fallback, matching every other wrapper: Failed state only, no data.
            return Response<AssetManagementNetworkAdapterDTO>.ShowResponse(new CommandResult
            {
                ResultState = ResultState.Failed
            });
        }
    }
}
