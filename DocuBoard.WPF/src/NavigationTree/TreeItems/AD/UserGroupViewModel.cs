/*
 * Screen that shows a user's groups. ConvertGroupString turns one comma-separated group string
 * into the Groups list and leaves out the built-in groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using DocuBoard.Inventory.Implementation.Services.ActiveDirectory;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.AD;

public class UserGroupViewModel : Screen
{
    private List<string> _groups;

    public UserGroupViewModel()
    {
        DisplayName = LocalizedStrings.UserGroupViewModel_UserGroupViewModel_Gruppenübersicht;
        Groups = new List<string>();
    }

    public List<string> Groups
    {
        get => _groups;
        set => Set(ref _groups, value);
    }

    /// <summary>
    /// A null string leaves Groups as it was, and an empty string sets it to an empty list. Only ",
    /// " (comma and space) separates entries, so "A,B" stays a single entry.
    /// </summary>
    public void ConvertGroupString(string? groups)
    {
        var separator = new[] { ", " };
        if (groups != null)
        {
            var noLdapGroups = groups.Split(separator, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.RemoveLdapEscapeCharacter()).ToArray();
            // Built-in groups are those whose cleaned name starts with
            // Setup.ADProperties.BuiltInGroup.
            var domaindLocalGroups = noLdapGroups.ToList().Where(f => f.StartsWith(Setup.ADProperties.BuiltInGroup))
                .ToList();
            var domainGroups = noLdapGroups.ToList();
            // Remove drops only the first match, but every duplicate appears once per copy in
            // domaindLocalGroups, so all copies go. For example, if X starts with the prefix, "X,
            // Y, X" gives the list [Y].
            foreach (var builtInGroup in domaindLocalGroups)
            {
                domainGroups.Remove(builtInGroup);
            }

            Groups = domainGroups.ToList();
        }
    }
}
