/*
 * A wizard page that picks an Active Directory filter: either empty (basic mode) or the LDAP path
 * of an organizational unit chosen from a list read from the domain. Domain credentials come from
 * another page as InventoryWizardPageDomainLoginSelected and are kept in _domainCredentials.
 * Turning Basic off starts SearchForOrgUnits, which queries the domain on a worker thread, fills
 * Ous sorted by display text and selects the first unit. Selecting a unit copies its path into
 * Filter, and both the Basic setter and a non-blank Filter push ActiveDirectoryFilterWizardData to
 * the wizard. The credentials must be pushed before the unit search runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.ActiveDirectoryFilter;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.ActiveDirectoryFilter;

public class ActiveDirectoryFilterViewModel : VariableWizardPage
{
    private bool _basic;
    private string _filter;
    private BindableCollection<ActiveDirectoryUnit> _ous;
    private ActiveDirectoryUnit _selectedOu;
    private bool _isLoadingOus;
    private InventoryWizardPageDomainLoginSelected _domainCredentials;

    public ActiveDirectoryFilterViewModel() : base(
        new BitmapImage(ResourceLinks.FilterSmall), LocalizedStrings.ActiveDirectoryFilterViewModel_ActiveDirectoryFilterViewModel_ActiveDirectoryFilter)
    {
        // Starts in basic mode, so the filter becomes an empty string and an empty filter is
        // pushed at once.
        Basic = true;
        Ous = new BindableCollection<ActiveDirectoryUnit>();
    }

    public bool Basic
    {
        get => _basic;
        set
        {
            // Set returns true only on a real change, so switching back to basic clears the
            // filter; the push is explicit because the Filter setter never pushes a blank value.
            if (Set(ref _basic, value) && Basic)
            {
                Filter = string.Empty;

                PushData(new ActiveDirectoryFilterWizardData(Filter));
            }

            // The search runs only while the list is empty, so units already loaded are reused
            // when toggling modes.
            if (_basic == false)
            {
                if (Ous?.Count == 0)
                {
                    SearchForOrgUnits();
                }
            }
        }
    }

    public string Filter
    {
        get => _filter;
        set
        {
            // Blank or whitespace filters are not pushed, so a null selection leaves the last
            // pushed filter with the wizard.
            if (Set(ref _filter, value) && !string.IsNullOrWhiteSpace(Filter))
            {
                PushData(new ActiveDirectoryFilterWizardData(Filter));
            }
        }
    }

    public BindableCollection<ActiveDirectoryUnit> Ous
    {
        get => _ous;
        set => Set(ref _ous, value);
    }

    public bool IsLoadingOus
    {
        get => _isLoadingOus;
        private set => Set(ref _isLoadingOus, value);
    }

    public ActiveDirectoryUnit SelectedOu
    {
        get => _selectedOu;
        set
        {
            if (Set(ref _selectedOu, value))
            {
                // A null selection yields a null Filter.
                Filter = SelectedOu?.Path;
            }
        }
    }

    public override void OnPageAttachedToWizard()
    {
        // Pushes the current filter on attach, so the wizard has a value even if the user never
        // touches the page.
        PushData(new ActiveDirectoryFilterWizardData(Filter));
    }

    /// <summary>
    /// async void: callers cannot await it, and errors are caught and logged here rather than
    /// passed up.
    /// </summary>
    public async void SearchForOrgUnits()
    {
        // A fresh collection replaces the old one, discarding earlier results before the new
        // search.
        Ous = new BindableCollection<ActiveDirectoryUnit>();
        IsLoadingOus = true;
        try
        {
            WorkingState.IsWorking = true;
            // The directory calls block, so they run on a worker thread; the code after the await
            // runs back on the UI context, where Ous can be changed.
            var result = await Task.Run<List<ActiveDirectoryUnit>>(() =>
            {
                var adContext = new DirectoryContext(DirectoryContextType.Domain, _domainCredentials.Domain, _domainCredentials.Username, _domainCredentials.Password);
                var domain = global::System.DirectoryServices.ActiveDirectory.Domain.GetDomain(adContext);
                var primeDc = domain.FindDomainController();
                DirectoryEntry searchRoot = primeDc.Domain.GetDirectoryEntry();
                DirectorySearcher search = new DirectorySearcher(searchRoot);
                search.Filter = "(objectClass=organizationalUnit)";
                // A nonzero PageSize makes FindAll use paged searching, so large directories are
                // read in pages.
                search.PageSize = int.MaxValue;
                var items = new List<ActiveDirectoryUnit>();
                foreach (SearchResult entry in search.FindAll())
                {
                    items.Add(new ActiveDirectoryUnit
                    {
                        Path = entry.Path,
                        DisplayText = ParseLdapToReadableString(entry.Path)
                    });
                }

                return items.OrderBy(x => x.DisplayText).ToList();
            });
            Ous.AddRange(result);
            // Selecting the first unit also sets Filter to its path and pushes it.
            SelectedOu = Ous.FirstOrDefault();
        }
        catch (Exception e)
        {
            DocuBoardLogging.DocuBoardBllLogger.Info("Error during loading AD filter for domain " + _domainCredentials.Domain, e);
        }

        // Reached on both success and a caught failure, so the busy flags are always cleared.
        WorkingState.IsWorking = false;
        IsLoadingOus = false;
    }

    private string ParseLdapToReadableString(string ldap)
    {
        string readable = "\\";
        ldap = ldap.ToLower();
        List<string> list = ldap.Split('=').ToList();
        string lastPart = list.Last();
        list.RemoveAt(list.Count - 1);
        string secondLastPart = list.Last();
        list.RemoveAt(list.Count - 1);
        readable += secondLastPart.Split(',')[0];
        readable = readable + "/" + lastPart;
        while (list.Count > 1)
        {
            readable = readable + "/" + list.Last().Split(',')[0];
            list.RemoveAt(list.Count - 1);
        }

        readable = readable.Replace("dc", "\\");
        return readable;
    }
    
    /// <summary>
    /// Only stores the credentials; no search starts until basic mode is turned off.
    /// </summary>
    protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
    {
        if (wizardData is InventoryWizardPageDomainLoginSelected credentials)
        {
            _domainCredentials = credentials;
        }
        base.OnOtherPagePushData(sender, wizardData);
    }
}

/// <summary>
/// Path holds the full LDAP path used as the filter; DisplayText is the readable form used for
/// display and sorting.
/// </summary>
public class ActiveDirectoryUnit
{
    public string DisplayText { get; set; }
    public string Path { get; set; }
}
