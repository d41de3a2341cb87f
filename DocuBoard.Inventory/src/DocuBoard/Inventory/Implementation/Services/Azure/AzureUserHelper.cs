/*
 * Reads Microsoft Graph users for a tenant with an app's client-secret credential, turns them into
 * AzureUserActiveDirectoryDTO records, and separately checks whether such a credential can reach
 * the tenant. InventoryAzureUser must build the Graph client through InitializeGraph first,
 * because GetUsersPage and CreateAndSaveImmutableId both use the _userClient field it sets.
 * GetUsersPage follows next links until the whole user list is gathered. Each member with a mail
 * address is mapped, and one lacking an on-premises immutable ID first gets a new one written back
 * to Graph. The connection test builds its own client and turns failures into localized messages.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Azure.Core;
using Azure.Identity;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure;
using DocuBoard.Inventory.Resources;
using Microsoft.Graph;
using Microsoft.Graph.Models;
using Microsoft.Graph.Models.ODataErrors;

namespace DocuBoard.Inventory.Implementation.Services.Azure
{
    /// <summary>
    /// Keeps the Graph client and credential built by the most recent InventoryAzureUser call in
    /// its fields.
    /// </summary>
    public class AzureUserHelper
    {
        private GraphServiceClient _userClient;
        private ClientSecretCredential _clientSecret;
        /// <summary>
        /// The .default scope asks for the application permissions already granted to the app
        /// registration, as the client-credential flow requires.
        /// </summary>
        private readonly string[] Scope = { "https://graph.microsoft.com/.default" };

        public async Task<List<AzureUserActiveDirectoryDTO>> InventoryAzureUser(string tenantId, string clientId, string secretValue)
        {
           
            // Must run first, since the helpers below read _userClient, which stays null until
            // this sets it.
            await InitializeGraph(tenantId, clientId, secretValue);

            var usersList = new List<AzureUserActiveDirectoryDTO>();

            // Holds every user from all pages, not just the first page.
            UserCollectionResponse userPage = await GetUsersPage();

            foreach (var user in userPage.Value)
            {
                // Guests and accounts without a mail address are left out of the result.
                if (user.UserType == "Member" && !string.IsNullOrEmpty(user.Mail))
                {
                    var mapped = MapUser(user);

                    // A user with no immutable ID gets one generated and patched in Graph, then is
                    // mapped again so the DTO carries the new value.
                    if (user.OnPremisesImmutableId == null)
                    {
                        var updated = await CreateAndSaveImmutableId(user);
                        if (updated == null) continue;
                        mapped = MapUser(updated);
                    }

                    usersList.Add(mapped);
                }
            }

            return usersList;
        }

        public async Task<(bool isSuccessFull, string message, string details)> TestAzureConnectionWithSecretCredentials(string tenantID, string clientID, string secretValue, System.Globalization.CultureInfo cultureInfo)
        {
            // Sets the shared resource culture, so the messages below and any later lookups use
            // the caller's culture.
            LocalizedStrings.Culture = cultureInfo;
            try
            {
                var options = new ClientSecretCredentialOptions { AuthorityHost = AzureAuthorityHosts.AzurePublicCloud };

                var clientSecretCredential = new ClientSecretCredential(tenantID, clientID, secretValue, options);
                var graphClient = new GraphServiceClient(clientSecretCredential, Scope);

                // Reading one organization with two fields is a small call that still needs a
                // token and Graph read permission.
                var result = await graphClient.Organization.GetAsync(request =>
                {
                    request.QueryParameters.Select = new[] { "id", "displayName" };
                    request.QueryParameters.Top = 1;
                });

                // A null or empty result falls through to the no-organization message at the end.
                if (result?.Value?.Count > 0)
                {
                    return (true, LocalizedStrings.ResourceManager.GetString("Success_ConnectionSucess", LocalizedStrings.Culture) ?? "",
                         $"{LocalizedStrings.ResourceManager.GetString("AzureConnection_SuccessConnection", LocalizedStrings.Culture)}: {result.Value[0].DisplayName}");
                }
            }
            catch (AuthenticationFailedException ex)
            {
                // Error codes are searched in the full exception text, inner exceptions included;
                // the checks run in this order, and any other code gives the generic
                // authentication-failed message.
                var exMessage = ex.ToString();
                if (exMessage.Contains("AADSTS90002") || exMessage.Contains("AADSTS900023"))
                    return (false, LocalizedStrings.ResourceManager.GetString("AzureConnection_InvalidTenantID", LocalizedStrings.Culture) ?? "", ex.InnerException?.Message);

                if (exMessage.Contains("AADSTS700016") || exMessage.Contains("AADSTS50034"))
                    return (false, LocalizedStrings.ResourceManager.GetString("AzureConnection_InvalidClientID", LocalizedStrings.Culture) ?? "", ex.InnerException?.Message);

                if (exMessage.Contains("AADSTS7000215"))
                    return (false, LocalizedStrings.ResourceManager.GetString("AzureConnection_InvalidSecretValue", LocalizedStrings.Culture) ?? "", ex.InnerException?.Message);

                return (false, LocalizedStrings.ResourceManager.GetString("AzureConnection_AuthenficationFailed", LocalizedStrings.Culture) ?? "", ex.InnerException?.Message);
            }
            catch (ODataError ex)
            {
                // Other Graph errors are not returned here and end in the no-organization message
                // below.
                if (ex.Error?.Code == "Authorization_RequestDenied")
                    return (false, LocalizedStrings.ResourceManager.GetString("AzureConnection_InsufficientPermissions", LocalizedStrings.Culture) ?? "", ex.Message);
            }
            catch (Exception ex)
            {
                return (false, LocalizedStrings.ResourceManager.GetString("Error_UnexpectedError", LocalizedStrings.Culture) ?? "", ex.Message);
            }
            return (false, LocalizedStrings.ResourceManager.GetString("AzureConnection_NoOrginizationFound", LocalizedStrings.Culture) ?? "", "Check tenant permissions");
        }

        private async Task<User> CreateAndSaveImmutableId(User user)
        {
            try
            {
                // The user is read again by ID before patching; if either call throws, the catch
                // returns the user unchanged, still without an immutable ID.
                var currentUser = await _userClient.Users[user.Id].GetAsync();
                
                var guid = Guid.NewGuid();
                // The 16 GUID bytes encode to a 24-character Base64 string ending in "==".
                var base64Guid = Convert.ToBase64String(guid.ToByteArray());

                // Only this one property is sent, so the patch leaves the user's other fields as
                // they are.
                var updatedUser = new User { OnPremisesImmutableId = base64Guid };
                await _userClient.Users[currentUser.Id].PatchAsync(updatedUser);
                // Also set on the local object so the caller's second MapUser sees it without
                // another read.
                user.OnPremisesImmutableId = base64Guid;
                return user;
            }
            catch
            {
                return user;
            }
        }

        /// <summary>
        /// Runs synchronously despite returning a Task; the credential fetches a token only on the
        /// first Graph request, so wrong credentials fail there, not here.
        /// </summary>
        private Task InitializeGraph(string tenantId, string clientId, string secretValue)
        {
            var options = new ClientSecretCredentialOptions { AuthorityHost = AzureAuthorityHosts.AzurePublicCloud };
            _clientSecret = new ClientSecretCredential(tenantId, clientId, secretValue, options);
            _userClient = new GraphServiceClient(_clientSecret, Scope);
            return Task.CompletedTask;
        }

        private AzureUserActiveDirectoryDTO MapUser(User user)
        {
            // ImmutableID becomes an empty string when absent; Name takes the given name rather
            // than the display name, and PhoneNumber the mobile number.
            return new AzureUserActiveDirectoryDTO
            {
                ImmutableID = user.OnPremisesImmutableId ?? string.Empty,
                Name = user.GivenName,
                CompanyName = user.CompanyName,
                OfficeLocation = user.OfficeLocation,
                JobTitle = user.JobTitle,
                PhoneNumber = user.MobilePhone,
                Department = user.Department,
                PostalCode = user.PostalCode,
                City = user.City,
                Country = user.Country,
                Address = user.StreetAddress,
                IsAccountEnabled = user.AccountEnabled,
                CreateDate = user.CreatedDateTime,
                PrincipalName = user.UserPrincipalName,
                Email = user.Mail,
                DistinguishedName = user.OnPremisesDistinguishedName,
                LastSync = user.OnPremisesLastSyncDateTime,
                SamAccountName = user.OnPremisesSamAccountName,
                SecurityID = user.OnPremisesSecurityIdentifier,
                ChangedPassword = user.LastPasswordChangeDateTime,
                UserType = user.UserType,
                ObjectID = user.Id,
                IsSyncEnabled = user.OnPremisesSyncEnabled,
                PasswordPolicies = user.PasswordPolicies
            };
        }

        private async Task<UserCollectionResponse> GetUsersPage()
        {
            var users = await _userClient.Users.GetAsync(request =>
            {
                // Graph returns only these properties, so any field MapUser starts reading must
                // also be added to this list.
                request.QueryParameters.Select = new[] {
                        "OnPremisesImmutableId", "DisplayName", "GivenName", "CompanyName", "MobilePhone", "Department",
                        "PostalCode", "City", "Country", "AccountEnabled", "JobTitle", "OfficeLocation",
                        "StreetAddress", "CreatedDateTime", "Mail", "UserPrincipalName", "OnPremisesDistinguishedName",
                        "OnPremisesLastSyncDateTime", "OnPremisesSamAccountName", "OnPremisesSecurityIdentifier",
                        "LastPasswordChangeDateTime", "UserType", "Id", "OnPremisesSyncEnabled", "PasswordPolicies"
                    };
            });

            var page = users;
            // Each next link is followed until none is left, and every later page's users are
            // appended to the first page's Value, which is what gets returned; with 100 users per
            // page, 250 users take three requests.
            while (!string.IsNullOrEmpty(page?.OdataNextLink))
            {
                page = await _userClient.Users.WithUrl(page.OdataNextLink).GetAsync();
                if (page?.Value != null) users.Value.AddRange(page.Value);
            }

            return users;
        }
    }
}
