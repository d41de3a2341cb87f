/*
 * Backs the choice of a deployable package and version for one application that has security
 * issues. The constructor sorts the given software by name and starts an unawaited lookup for a
 * stored match. That match is keyed by a hash of the application's publisher, display name and
 * version plus the first affected device's system type. If a match is found, the lookup preselects
 * the matching package and version. Choosing a different version deletes the stored match and, for
 * a non-null version, saves a new one. LoadByCveNumber, SaveMatchedCve and DeleteMatchedCve share
 * the match ID in _cveNumberMatchI3D, where zero means no known match.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices;
using DocuBoard.BL.VariableWizard.WizardData.Compliance;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Extensions;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.PackageManagement.Package;
using Microsoft.VisualStudio.Threading;
using GarteRex.WebServices.Core.Entities.CveArea;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Compliance
{
    public class SecurityIssueSoftware : PropertyChangedBase
    {
        private PackageViewModel _selectedSoftware;
        private VersionViewModel _selectedVersion;
        /// <summary>
        /// ID of the stored match record, set by a successful load or save and reset to zero after
        /// a delete.
        /// </summary>
        private int _cveNumberMatchI3D;
        private BindableCollection<PackageViewModel> _software;

        private IPackageManagerService _packageManagerService;

        public SecurityIssueSoftware(PortalApplicationDTO application, List<CveSecurityIssueDTO> issues, List<ComplianceListViewModel> devices, BindableCollection<PackageViewModel> software)
        {
            PortalApplicationDto = application;
            CveSecurityIssues = issues;
            AffectedDevices = devices;
            _packageManagerService = IoC.Get<IPackageManagerService>();
            // A null list gives an empty collection, so the FirstOrDefault lookups on Software
            // later never meet null.
            var collection = software?.OrderBy(x => x.Name).ToList();
            Software = collection == null ? new BindableCollection<PackageViewModel>() : new BindableCollection<PackageViewModel>(collection);
            // Not awaited: errors are logged inside the method, and the preselection appears
            // whenever the service answers.
            LoadByCveNumber().Forget();
        }

        public PortalApplicationDTO PortalApplicationDto { get; private set; }

        public List<CveSecurityIssueDTO> CveSecurityIssues { get; private set; }

        public List<ComplianceListViewModel> AffectedDevices { get; private set; }

        public BindableCollection<PackageViewModel> Software
        {
            get => _software;
            set => Set(ref _software, value);
        }

        public PackageViewModel SelectedSoftware
        {
            get => _selectedSoftware;
            set => Set(ref _selectedSoftware, value);
        }

        public VersionViewModel SelectedVersion
        {
            get => _selectedVersion;
            set
            {
                // Set returns false for an unchanged value, so picking the same version again
                // neither deletes nor saves.
                if (Set(ref _selectedVersion, value))
                {
                    // Deleting first resets the ID to zero, so the following save sends ID zero
                    // and then stores the ID that comes back.
                    DeleteMatchedCve();
                    if (SelectedVersion != null)
                    {
                        // A null version, such as a cleared selection, only removes the old match.
                        SaveMatchedCve().Forget();
                    }
                }
            }
        }

        private async Task LoadByCveNumber()
        {
            try
            {
                // The key is the string form of a hash over the four values; with no affected
                // devices the last value is null.
                var result = await _packageManagerService.GetDeployablePackageByCveNumber(new[] { PortalApplicationDto.Publisher, PortalApplicationDto.DisplayName, PortalApplicationDto.Version, AffectedDevices.FirstOrDefault()?.Device.SystemType }.CreateHash().ToString());
                if (result.IsSuccess && result.Data != null)
                {
                    _cveNumberMatchI3D = result.Data.I3D;

                    // Portal IDs take precedence when the stored match has one, otherwise the
                    // local package ID is compared.
                    if (result.Data.PackagePortalI3D != null)
                    {
                        SelectedSoftware = Software.FirstOrDefault(f => f.PackagePortalI3D == result.Data.PackagePortalI3D);
                    }
                    else
                    {
                        SelectedSoftware = Software.FirstOrDefault(f => f._packageI3D == result.Data.PackageI3D);
                    }

                    if (result.Data.VersionPortalI3D != null)
                    {
                        // Assigning the field instead of the property keeps the setter from
                        // deleting and re-saving the match just loaded; the notification below
                        // updates the binding. If no package matched, the version stays null.
                        _selectedVersion = SelectedSoftware?.Versions.FirstOrDefault(f => f.VersionPortalI3D == result.Data.VersionPortalI3D);
                    }
                    else
                    {
                        _selectedVersion = SelectedSoftware?.Versions.FirstOrDefault(f => f.I3D == result.Data.VersionI3D);
                    }

                    NotifyOfPropertyChange(() => SelectedVersion);
                }
            }
            catch (Exception e)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(LocalizedStrings.SecurityIssueSoftware_LoadByCveNumber_BeimLadenDerMatchedCvesIstEinFehlerAufgetreten, e);
            }
        }

        private async Task SaveMatchedCve()
        {
            try
            {
                var deployablePackageToCveNumberDto = new DeployablePackageToCveNumberDTO
                {
                    I3D = _cveNumberMatchI3D,
                    CveNumber = new[] { PortalApplicationDto.Publisher, PortalApplicationDto.DisplayName, PortalApplicationDto.Version, AffectedDevices.FirstOrDefault()?.Device.SystemType }.CreateHash().ToString(),
                    PackageI3D = SelectedSoftware._packageI3D,
                    VersionI3D = SelectedVersion.I3D,
                    PackagePortalI3D = SelectedSoftware.PackagePortalI3D,
                    VersionPortalI3D = SelectedVersion.VersionPortalI3D
                };

                var result = await _packageManagerService.SaveOrUpdateDeployablePackageToCveNumber(deployablePackageToCveNumberDto);
                if (result.IsSuccess && result.Data != null)
                {
                    // Remembering the returned ID lets the next version change delete this record.
                    _cveNumberMatchI3D = result.Data.I3D;
                }
            }
            catch (Exception e)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(LocalizedStrings.SecurityIssueSoftware_SaveMatchedCve_BeimSpeicherDerMatchedCvesIstEinFehlerAufgetreten, e);
            }
        }

        private void DeleteMatchedCve()
        {
            try
            {
                // With no stored match there is nothing to delete.
                if (_cveNumberMatchI3D == default)
                {
                    return;
                }

                _packageManagerService.DeleteDeployablePackageToCveNumber(new DeployablePackageToCveNumberDTO
                {
                    I3D = _cveNumberMatchI3D,
                });

                // Zero marks that no match is stored anymore.
                _cveNumberMatchI3D = default;
            }
            catch (Exception e)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(LocalizedStrings.SecurityIssueSoftware_DeleteMatchedCve_BeimLöschenDerMatchedCveIstEinFehlerAufgetreten, e);
            }
        }
    }
}
