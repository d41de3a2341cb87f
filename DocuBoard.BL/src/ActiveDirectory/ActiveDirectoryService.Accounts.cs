using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using DocuBoard.Common.Helper;

namespace DocuBoard.BL.ActiveDirectory
{
    /// <summary>
    /// User accounts of the domain: name checks and suggestions, groups, creating and disabling users.
    /// </summary>
    public partial class ActiveDirectoryService
    {
        private string _ldapPath;

        private Result<bool> FindByUserName(string userName)
        {
            using (var root = new DirectoryEntry(_ldapPath))
            using (var searcher = new DirectorySearcher(root, $"(&(objectClass=user)(sAMAccountName={EscapeLdap(userName)}))"))
            {
                return searcher.FindOne() != null
                    ? Result<bool>.AsSuccess(true, userName + " is already taken")
                    : Result<bool>.AsSuccess(false);
            }
        }

        private Result<List<string>> GetUserNameSuggestions(string userName, int count)
        {
            _ldapPath = GetLdapPath(Domain, null, null);
            var suggestions = new List<string>();
            for (int i = 1; suggestions.Count < count && i < 100; i++)
            {
                var candidate = userName + i;
                var taken = FindByUserName(candidate);
                if (taken.IsError)
                {
                    return Result<List<string>>.AsError(taken.Message);
                }

                if (!taken.Data)
                {
                    suggestions.Add(candidate);
                }
            }

            return Result<List<string>>.AsSuccess(suggestions);
        }

        private Result<List<string>> GetGroups()
        {
            using (var context = new PrincipalContext(ContextType.Domain, Domain))
            using (var searcher = new PrincipalSearcher(new GroupPrincipal(context)))
            using (var groups = searcher.FindAll())
            {
                return Result<List<string>>.AsSuccess(groups.Select(g => g.SamAccountName).OrderBy(n => n).ToList());
            }
        }

        private Result<ActiveDirectoryUser> CreateUserAccount(ActiveDirectoryUser newUserDetail)
        {
            using (var context = new PrincipalContext(ContextType.Domain, Domain))
            using (var user = new UserPrincipal(context))
            {
                user.GivenName = newUserDetail.Name;
                user.Surname = newUserDetail.Surname;
                user.Name = $"{newUserDetail.Name} {newUserDetail.Surname}".Trim();
                user.DisplayName = user.Name;
                user.SamAccountName = $"{newUserDetail.Name}.{newUserDetail.Surname}".ToLowerInvariant();
                user.UserPrincipalName = CreateEmailFromInput(user.SamAccountName, Domain);
                user.Save();
                return Result<ActiveDirectoryUser>.AsSuccess(newUserDetail);
            }
        }

        private Result<bool> DisableUser(string userName)
        {
            using (var context = new PrincipalContext(ContextType.Domain, Domain))
            using (var user = UserPrincipal.FindByIdentity(context, IdentityType.SamAccountName, userName))
            {
                if (user == null)
                {
                    return Result<bool>.AsError(userName + " was not found");
                }

                user.Enabled = false;
                user.Save();
                return Result<bool>.AsSuccess(true);
            }
        }

        private static string EscapeLdap(string value) =>
            value.Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
    }

    /// <summary>
    /// A user to create in the domain.
    /// </summary>
    public class ActiveDirectoryUser
    {
        public string Name { get; set; }

        public string Surname { get; set; }
    }
}
