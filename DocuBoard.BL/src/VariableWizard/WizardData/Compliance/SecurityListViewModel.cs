/*
 * Lets the user link a CVE entry to a deployable software package and version, and stores that
 * link through the package manager service. On construction it fetches any existing link for the
 * CVE number, preselects the matching package and version, and loads that package's versions.
 * Picking software reloads its versions; picking a version removes the previous link, unless a
 * load is running, and then saves the new one. The stored link's id is kept in _cveNumberMatchI3D
 * and shared by load, save and delete. LoadByCveNumber, SaveMatchedCve and DeleteMatchedCve log
 * exceptions instead of passing them on.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.BL.VariableWizard.WizardData.Compliance;

public class SecurityListViewModel : PropertyChangedBase
{
    private readonly IPackageManagerService _packageManagerService;
    private string? _cveNumber;

    private string? _cveSoftware;

    private string? _cveVersion;

    private int _cveOnComputers;

    private BindableCollection<PackageViewModel> _software;
    private BindableCollection<VersionViewModel> _versions;

    private PackageViewModel? _selectedSoftware;
    private VersionViewModel? _selectedVersion;

    /// <summary>
    /// Id of the stored CVE-to-package link; 0 means none is known, and DeleteMatchedCve then
    /// returns at once.
    /// </summary>
    private int _cveNumberMatchI3D;

    /// <summary>
    /// True while LoadVersions runs; SelectedVersion then skips deleting the stored link.
    /// </summary>
    private bool _isLoading;

    /// <summary>
    /// Incremented by each LoadVersions call so that only the most recent call fills Versions.
    /// </summary>
    private int _versionLoadId;

    public string? CveNumber
    {
        get => _cveNumber;
        set => Set(ref _cveNumber, value);
    }

    public string? CveSoftware
    {
        get => _cveSoftware;
        set => Set(ref _cveSoftware, value);
    }
    
    public string? CveVersion
    {
        get => _cveVersion;
        set => Set(ref _cveVersion, value);
    }

    public int CveOnComputers
    {
        get => _cveOnComputers;
        set => Set(ref _cveOnComputers, value);
    }

    public BindableCollection<PackageViewModel> Software
    {
        get => _software;
        set => Set(ref _software, value);
    }

    public PackageViewModel? SelectedSoftware
    {
        get => _selectedSoftware;
        set
        {
            // Set returns false for an unchanged value, so reselecting the same package does not
            // reload; clearing the selection leaves Versions as it is.
            if (Set(ref _selectedSoftware, value) && SelectedSoftware != null)
            {
                LoadVersions().Forget();
            }
        }
    }

    public BindableCollection<VersionViewModel> Versions
    {
        get => _versions;
        set => Set(ref _versions, value);
    }

    public VersionViewModel? SelectedVersion
    {
        get => _selectedVersion;
        set
        {
            // A changed version first removes the old link, which resets the id to 0, and a
            // non-null version is then saved as a new link; setting null only deletes.
            if (Set(ref _selectedVersion, value))
            {
                if (!_isLoading)
                {
                    DeleteMatchedCve();
                }
                
                if (SelectedVersion != null)
                {
                    SaveMatchedCve().Forget();
                }
            }
        }
    }

    public SecurityListViewModel(IPackageManagerService packageManagerService, string? cveNumber, string? cveSoftware, string? cveVersion, int cveOnComputers, BindableCollection<PackageViewModel> software)
    {
        _packageManagerService = packageManagerService;

        // Created before LoadByCveNumber starts, since LoadVersions clears and refills this same
        // collection.
        Versions = new BindableCollection<VersionViewModel>();
        
        CveNumber = cveNumber;
        CveSoftware = cveSoftware;
        CveVersion = cveVersion;
        CveOnComputers = cveOnComputers;
        
        // Sorted by Name into a new collection; a null input gives an empty list.
        var softwareList = software?.OrderBy(x => x.Name).ToList();
        Software = softwareList == null ? new BindableCollection<PackageViewModel>() : new BindableCollection<PackageViewModel>(softwareList);

        // Started without waiting, so the constructor returns before the existing link is known.
        LoadByCveNumber().Forget();
    }
    
    private async Task LoadVersions()
    {
        // Example: picking package A gives id 1, and picking B before A's reply gives id 2; A's
        // reply then sees 1 ≠ 2 and is dropped, and B's load fills the list.
        var loadId = ++_versionLoadId;
        _isLoading = true;
        Versions.Clear();
        var result = await _packageManagerService.GetDeployablePackageVersions(SelectedSoftware.I3D);

        // A newer load was started meanwhile; it fills the list and resets the flag.
        if (loadId != _versionLoadId)
        {
            return;
        }

        if (result.Data != null)
        {
            // Each returned item is wrapped and ordered by OrderByVersionDescending, then added to
            // the existing collection so bindings keep the same instance.
            var versionList = VersionViewModel.OrderByVersionDescending(result.Data.Select(x => new VersionViewModel(x)).ToList());
            
            foreach (var version in versionList)
            {
                Versions.Add(version);
            }
        }
        
        _isLoading = false;
    }

    private async Task LoadByCveNumber()
    {
        try
        {
            var result = await _packageManagerService.GetDeployablePackageByCveNumber(CveNumber);

            if (result.IsSuccess && result.Data != null)
            {
                _cveNumberMatchI3D = result.Data.I3D;
                
                // The portal id is preferred for matching when the record has one; otherwise the
                // local package id is used.
                if (result.Data.PackagePortalI3D.HasValue)
                {
                    // Backing fields are written directly so the setters don't start a second load
                    // or save the link just read; the change is reported by NotifyOfPropertyChange
                    // afterwards.
                    _selectedSoftware = Software.FirstOrDefault(f => f.PackagePortalI3D == result.Data.PackagePortalI3D);
                }
                else
                {
                    _selectedSoftware = Software.FirstOrDefault(f => f.I3D == result.Data.PackageI3D);
                }

                NotifyOfPropertyChange(() => SelectedSoftware);

                if (SelectedSoftware != null)
                {
                    // Awaited so Versions is filled before the version search; with no matching
                    // package Versions stays empty and the selected version ends up null.
                    await LoadVersions();
                }
                
                if (result.Data.VersionPortalI3D.HasValue)
                {
                    _selectedVersion = Versions.FirstOrDefault(f => f.VersionPortalI3D == result.Data.VersionPortalI3D);
                }
                else
                {
                    _selectedVersion = Versions.FirstOrDefault(f => f.I3D == result.Data.VersionI3D);
                }
                
                NotifyOfPropertyChange(() => SelectedVersion);
            }
        }
        catch (Exception e)
        {
            DocuBoardLogging.DocuBoardUiLogger.Error(nameof(LoadByCveNumber), e);
        }
    }

    private async Task SaveMatchedCve()
    {
        try
        {
            // Sends the current link id, which is 0 if DeleteMatchedCve ran just before.
            var result = await _packageManagerService.SaveOrUpdateDeployablePackageToCveNumber(new DeployablePackageToCveNumberDTO
            {
                I3D = _cveNumberMatchI3D, CveNumber = CveNumber,
                PackageI3D = SelectedSoftware.I3D,
                VersionI3D = SelectedVersion.I3D,
                PackagePortalI3D = SelectedSoftware.PackagePortalI3D,
                VersionPortalI3D = SelectedVersion.VersionPortalI3D
            });

            if (result.IsSuccess)
            {
                // Keeps the returned id so the next delete targets this record.
                _cveNumberMatchI3D = result.Data.I3D;
            }
        }
        catch (Exception e)
        {
            DocuBoardLogging.DocuBoardUiLogger.Error(nameof(SaveMatchedCve), e);
        }
    }

    private void DeleteMatchedCve()
    {
        try
        {
            if (_cveNumberMatchI3D == 0)
            {
                return;
            }
            
            _packageManagerService.DeleteDeployablePackageToCveNumber(new DeployablePackageToCveNumberDTO
            {
                I3D = _cveNumberMatchI3D
            });

            // Cleared so that a later save and delete do not refer to the removed record.
            _cveNumberMatchI3D = 0;
        }
        catch (Exception e)
        {
            DocuBoardLogging.DocuBoardUiLogger.Error(nameof(DeleteMatchedCve), e);
        }
    }
}
