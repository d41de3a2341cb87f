/*
 * Lists folder information records and loads the permissions of the selected folder from the
 * asset-management server service. Initialize fills the folder list. Setting
 * SelectedFolderInformation to a different value starts LoadFolderPermmsions without awaiting it.
 * Each load clears the permission list at once and bumps a shared version counter, so when loads
 * overlap only the most recent one fills the list.
 */
using System.Collections.Generic;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using Microsoft.VisualStudio.Threading;
using System;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.AuthorisationAnalysis.Old
{
    public class AuthorisationAnalysisViewModel : Screen
    {
        private readonly IAssetManagementServerService _assetManagementServerService;

        private BindableCollection<AssetManagementFolderInformationDTO> _folderInformations;

        private BindableCollection<AssetManagementFolderPermissionDTO> _folderPermissions;

        private AssetManagementFolderInformationDTO _selctedFolderInformation;

        /// <summary>
        /// Incremented at the start of every load, and a finished load whose captured number no
        /// longer matches discards its result.
        /// </summary>
        private int _permissionsLoadVersion;

        public BindableCollection<AssetManagementFolderInformationDTO> FolderInformations
        {
            get => _folderInformations;
            set => this.Set(ref _folderInformations, value);
        }

        public AssetManagementFolderInformationDTO SelectedFolderInformation
        {
            get => _selctedFolderInformation;
            set
            {
                // Set returns true only when the value changed, so re-selecting the same folder
                // does not reload.
                if (this.Set(ref _selctedFolderInformation, value))
                {
                    // Wir brauchen hier keinen wait.
                    // Somit ist die UI sofort verfügbar und die Permissions werden im Hintergrund geladen.
                    LoadFolderPermmsions(SelectedFolderInformation).Forget();
                }
            }
        }

        public BindableCollection<AssetManagementFolderPermissionDTO> FolderPermissions
        {
            get => _folderPermissions;
            set => this.Set(ref _folderPermissions, value);
        }

        public AuthorisationAnalysisViewModel(IAssetManagementServerService assetManagementServerService)
        {
            _assetManagementServerService = assetManagementServerService;

            FolderInformations = new BindableCollection<AssetManagementFolderInformationDTO>();
            FolderPermissions = new BindableCollection<AssetManagementFolderPermissionDTO>();
        }

        public void Initialize(IList<AssetManagementFolderInformationDTO> folderInformationsDTO)
        {
            FolderInformations.Clear();
            FolderInformations.AddRange(folderInformationsDTO);
        }

        public async Task LoadFolderPermmsions(AssetManagementFolderInformationDTO folderInformationDTO)
        {
            // Cleared before the await so the previous folder's rows disappear immediately.
            FolderPermissions.Clear();
            var loadVersion = ++_permissionsLoadVersion;
            // Paging is off and the page size is int.MaxValue, so every permission of the folder
            // is requested in one call.
            var result = await _assetManagementServerService.GetAssetManagementFolderPermissionByFilter(
                new AssetManagementFolderPermissionFilter
                {
                    EntriesPerPage = int.MaxValue,
                    IsPaging = false,
                    Page = 1,

                    FolderI3D = folderInformationDTO.I3D,

                    SortDescending = true,
                });

            // On error the message is logged and the list stays empty, as cleared above.
            if (result.IsError)
            {
                DocuBoardLogging.DocuBoardUiLogger.Error(result.Message);
                return;
            }
            // Example: folder A is selected (version 1), then folder B (version 2) before A's call
            // returns; A's result arrives with 1 ≠ 2 and is dropped, while B's is added.
            if (loadVersion != _permissionsLoadVersion)
            {
                return;
            }
            FolderPermissions.AddRange(result.Data.Result);
        }
    }
}
