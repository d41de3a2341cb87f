/*
 * Backs the general settings page: Initialize copies a stored DocuBoardGeneralSettings record into
 * bindable properties, the user edits them, and AcceptChanges writes a new record back through the
 * same local storage service. The company logo is handled separately: OpenFileBrowser and
 * DeleteCustomLogo change it and set _isLogoChanged, and AcceptChanges sends it to the server
 * service only when that flag is set and the constructor's rights check succeeded. The export,
 * import and reset commands read and overwrite the stored layout and monitoring dashboard records
 * at once, apart from AcceptChanges. Before Initialize runs, every property holds its field
 * default, and only the option lists are filled by the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.DataObjects.Enums;
using static DocuBoard.WPF.Implementations.Branding.ProductBrandingConfig;
using DocuBoard.WPF.Properties;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Layout;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Settings.General.DocumentationSettings;
using DocuBoard.WPF.Views.Settings.General.DocumentationSettings.DesignSettingsOptions;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using Microsoft.Win32;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomSettings;
using Nito.AsyncEx;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Images;

namespace DocuBoard.WPF.Views.Settings.General
{
    public sealed class GeneralSettingsViewModel : SettingsPage
    {
        private readonly DocuBoard.BL.Database.Contracts.ILocalInformationStorageService _localInformationStorageService;
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementServerService _serverService;
        private readonly IAuthenticationHandler _authenticationHandler;


        private bool _autoCheckAdCredentials;
        private bool _autoRefreshDefault;
        private byte[] _companyLogoForRSInventory;
        private BitmapImage _companyLogoForRSInventoryImage;
        private bool _denySaveingAdminCredentials;
        private DocumentationSettingsViewModel _documentationSettings;
        private bool _loadCustomersAtApplicationStart;
        private bool _lockOnStartup;
        private bool _memberOfCommunity;
        private bool? _openInFullScreen;
        private bool _showRemoteConnections;
        private bool _skipDashboard;
        private bool _useCompanyLogo;
        /// <summary>
        /// Set only by OpenFileBrowser and DeleteCustomLogo and read by AcceptChanges. Toggling
        /// UseCompanyLogo on its own leaves it false, so that change alone does not trigger the
        /// server update.
        /// </summary>
        private bool _isLogoChanged;
        /// <summary>
        /// Fixed once in the constructor from the rights check. It also gates the server logo
        /// update in AcceptChanges.
        /// </summary>
        private bool _isInventoryLogoSettingsVisible;

        public GeneralSettingsViewModel(ILocalInformationStorageService generalDatabaseService,
            IMessageManager messageManager,
            IAssetManagementServerService serverService,
            IAuthenticationHandler authenticationHandler)
            : base(true)
        {
            DisplayName = LocalizedStrings.Allgemein;
            Image = new BitmapImage(ResourceLinks.Settings);

            _localInformationStorageService = generalDatabaseService;
            _messageManager = messageManager;
            _serverService = serverService;
            _authenticationHandler = authenticationHandler;
            _isLogoChanged = false;

            // A hand-picked set of five dashboards offered as the default start dashboard, whereas
            // the two tab lists below take every value of their enums.
            DashboardStates = new List<DashboardState>
            {
                DashboardState.Customers,
                DashboardState.CustomerSiteDevices,
                DashboardState.CustomerSiteDeviceList,
                DashboardState.DeviceSensors,
                DashboardState.TaskDashboard
            };

            CheckResultsDashboardTabs = Enum.GetValues(typeof(CheckResultsDashboardTab))
                .Cast<CheckResultsDashboardTab>()
                .ToList();

            CustomerSiteDeviceOverviewDeviceTabs = Enum.GetValues(typeof(CustomerSiteDeviceOverviewDeviceTab))
                .Cast<CustomerSiteDeviceOverviewDeviceTab>()
                .ToList();

            ExportLayoutCommand = new DelegateCommand(ExportLayouts);
            ImportLayoutCommand = new DelegateCommand(ImportLayouts);
            ResetLayoutCommand = new DelegateCommand(ResetLayout);
            OpenFileBrowserCommand = new DelegateCommand<object>(OpenFileBrowser);
            DeleteCustomLogoCommand = new DelegateCommand<object>(DeleteCustomLogo);

            // AsyncContext.Run blocks the constructor until the asynchronous rights check
            // finishes, so the flag is final before the view binds to it. Only the IsSuccess of
            // the returned result is used.
            IsInventoryLogoSettingsVisible = AsyncContext.Run(
                    () => _authenticationHandler.HasRight(20800083, false, null, false)
                ).IsSuccess;
        }

        public DocumentationTableDesignOptionsViewModel DocumentationTableDesignOptionsViewModel { get; set; }

        public DocumentationSettingsViewModel DocumentationSettings
        {
            get => _documentationSettings;
            set => Set(ref _documentationSettings, value);
        }

        public bool ShowRemoteConnections
        {
            get => _showRemoteConnections;
            set => Set(ref _showRemoteConnections, value);
        }

        public bool LoadCustomersAtApplicationStart
        {
            get => _loadCustomersAtApplicationStart;
            set => Set(ref _loadCustomersAtApplicationStart, value);
        }

        public bool? OpenInFullScreen
        {
            get => _openInFullScreen;
            set => Set(ref _openInFullScreen, value);
        }

        public bool DenySaveingAdminCredentials
        {
            get => _denySaveingAdminCredentials;
            set => Set(ref _denySaveingAdminCredentials, value);
        }

        public bool AutoCheckAdCredentials
        {
            get => _autoCheckAdCredentials;
            set => Set(ref _autoCheckAdCredentials, value);
        }

        public bool MemberOfCommunity
        {
            get => _memberOfCommunity;
            set => Set(ref _memberOfCommunity, value);
        }

        public bool LockOnStartup
        {
            get => _lockOnStartup;
            set => Set(ref _lockOnStartup, value);
        }

        public bool SkipDashboard
        {
            get => _skipDashboard;
            set => Set(ref _skipDashboard, value);
        }


        /// <summary>
        /// This setter and the two below compare before assigning and raise a change notification
        /// only on a real change.
        /// </summary>
        public bool UseCompanyLogo
        {
            get => _useCompanyLogo;
            set
            {
                if (Equals(value, _useCompanyLogo))
                {
                    return;
                }
                _useCompanyLogo = value;
                NotifyOfPropertyChange(nameof(UseCompanyLogo));
            }
        }

        /// <summary>
        /// Holds the logo as stored bytes. Equals on byte[] compares references, so assigning a
        /// different array with identical content still counts as a change. It is null when no logo
        /// is set or after DeleteCustomLogo.
        /// </summary>
        public byte[] CompanyLogoForRSInventory
        {
            get => _companyLogoForRSInventory;
            set
            {
                if (Equals(value, _companyLogoForRSInventory))
                {
                    return;
                }
                _companyLogoForRSInventory = value;
                NotifyOfPropertyChange(nameof(CompanyLogoForRSInventory));
            }
        }

        /// <summary>
        /// Display copy of CompanyLogoForRSInventory, rebuilt from those bytes whenever they are
        /// loaded or picked so that the view shows exactly what gets saved.
        /// </summary>
        public BitmapImage CompanyLogoForRSInventoryImage
        {
            get => _companyLogoForRSInventoryImage;
            set
            {
                if (Equals(value, _companyLogoForRSInventoryImage))
                {
                    return;
                }
                _companyLogoForRSInventoryImage = value;
                NotifyOfPropertyChange(nameof(CompanyLogoForRSInventoryImage));
            }
        }

        public bool IsInventoryLogoSettingsVisible
        {
            get => _isInventoryLogoSettingsVisible;
            set => Set(ref _isInventoryLogoSettingsVisible, value);
        }

        /// <summary>
        /// These selections are plain auto-properties with no change notification. Initialize fills
        /// them from storage and AcceptChanges reads them back, and a null value means no choice is
        /// stored.
        /// </summary>
        public DashboardState? DefaultDashboard { get; set; }
        public List<DashboardState> DashboardStates { get; set; }

        public CustomerSiteDeviceOverviewDeviceTab? CustomerSiteDeviceOverviewDeviceTab { get; set; }
        public List<CustomerSiteDeviceOverviewDeviceTab> CustomerSiteDeviceOverviewDeviceTabs { get; set; }

        public CheckResultsDashboardTab? CheckResultsDashboardTab { get; set; }
        public List<CheckResultsDashboardTab> CheckResultsDashboardTabs { get; set; }

        public bool AutoRefreshDefault
        {
            get => _autoRefreshDefault;
            set => Set(ref _autoRefreshDefault, value);
        }

        public ICommand ExportLayoutCommand { get; set; }
        public ICommand ImportLayoutCommand { get; set; }
        public ICommand ResetLayoutCommand { get; set; }
        public ICommand OpenFileBrowserCommand { get; set; }
        public ICommand DeleteCustomLogoCommand { get; set; }

        public override async Task<Result> AcceptChanges()
        {
            // Builds a complete new record from the current property values, so every stored field
            // is replaced, including the logo bytes, which may be null after a delete.
            var generalSettings = new DocuBoardGeneralSettings
            {
                LoadCustomersAtApplicationStart = LoadCustomersAtApplicationStart,
                OpenInFullScreen = OpenInFullScreen,
                DenySaveingAdminCredentials = DenySaveingAdminCredentials,
                MemberOfCommunity = MemberOfCommunity,
                AutoCheckAdCredentials = AutoCheckAdCredentials,
                LockOnStartup = LockOnStartup,
                SkipDashboard = SkipDashboard,
                DefaultDashboard = DefaultDashboard,
                CheckResultsDashboardTab = CheckResultsDashboardTab,
                CustomerSiteDeviceOverviewDeviceTab = CustomerSiteDeviceOverviewDeviceTab,
                AutoRefreshDefault = AutoRefreshDefault,
                CompanyLogoForRSInventory = CompanyLogoForRSInventory,
                UseCompanyLogoGeneralSettings = UseCompanyLogo
            };


            Result serverResult = Result.AsSuccess();
            // Both conditions must hold: without the right the server is never contacted, and
            // without a pick or delete in this page the stored server logo stays untouched.
            if (IsInventoryLogoSettingsVisible && _isLogoChanged)
            {
                var customBrimeVanDesignSettingsDto = new CustomBrimeVanDesignSettingsDTO
                {
                    CustomCompanyLogo = CompanyLogoForRSInventory,
                    UseCustomCompanyLogo = UseCompanyLogo
                };
                serverResult = await _serverService.SaveOrUpdateCustomBrimeVanDesignSettings(customBrimeVanDesignSettingsDto);
            }
            
            // The local save runs after the awaited server call and does not depend on its result.
            // A failed server result still saves locally, but an exception from the server call
            // skips the save.
            _localInformationStorageService.SaveLocalInformation(generalSettings);

            // ResetCache is called only after the local save has been written.
            ProductBranding.ResetCache();

            // Reports the server update's result, success when it did not run; the local save call
            // is not checked here.
            return serverResult;
        }

        /// <summary>
        /// Supplies two tags for this settings page: a localized string fetched through
        /// Devices.csLocalize and the page's own display name.
        /// </summary>
        protected override string[] GetTags()
        {
            return new[] { Devices.csLocalize("{99C36308-8915-497E-9CE6-5025EAF7DC2F}"), LocalizedStrings.Allgemein };
        }

        public override async Task Initialize()
        {
            // When no record is stored, the null branch below applies defaults instead.
            DocuBoardGeneralSettings settings = _localInformationStorageService.LoadLocalInformation<DocuBoardGeneralSettings>();
            if (settings != null)
            {
                LoadCustomersAtApplicationStart = settings.LoadCustomersAtApplicationStart;
                OpenInFullScreen = settings.OpenInFullScreen;
                DenySaveingAdminCredentials = settings.DenySaveingAdminCredentials;
                MemberOfCommunity = settings.MemberOfCommunity;
                AutoCheckAdCredentials = settings.AutoCheckAdCredentials;
                LockOnStartup = settings.LockOnStartup;
                SkipDashboard = settings.SkipDashboard;
                DefaultDashboard = settings.DefaultDashboard;
                CustomerSiteDeviceOverviewDeviceTab = settings.CustomerSiteDeviceOverviewDeviceTab;
                CheckResultsDashboardTab = settings.CheckResultsDashboardTab;
                AutoRefreshDefault = settings.AutoRefreshDefault;
                // A missing value in the stored record turns into false.
                UseCompanyLogo = settings.UseCompanyLogoGeneralSettings ?? false;
                CompanyLogoForRSInventory = settings.CompanyLogoForRSInventory;
                // The logo image is built inside Execute.OnUIThread, so the WPF BitmapImage is
                // created on the UI thread that the bound view reads it from.
                Execute.OnUIThread(() =>
                {
                    CompanyLogoForRSInventoryImage = BitmapImageHelper.BytesToImage(CompanyLogoForRSInventory);
                });
            }
            else
            {
                // With no stored record, LockOnStartup defaults to true while every other flag
                // stays false.
                LockOnStartup = true;
            }

            // Runs in both branches, so a missing record and a stored null both give false. The
            // property itself can still hold null.
            if (OpenInFullScreen == null)
            {
                OpenInFullScreen = false;
            }

            // The base initialization runs last, after all values are in place.
            await base.Initialize();
        }

        private void ExportLayouts()
        {
            var layoutFile = new SaveFileDialog
            {
                FileName = Devices.csLocalize("{81bbb51e-282f-45b9-b19a-0b5e968967f7}"),
                Filter = Devices.csLocalize("{29ec1c9b-4ce6-46d5-897c-1e3785f80545}")
            };

            // ShowDialog on the Win32 dialog returns bool?; GetValueOrDefault treats both cancel
            // and null as not confirmed.
            if (!layoutFile.ShowDialog().GetValueOrDefault())
            {
                return;
            }
            var file = layoutFile.FileName;

            // Both records are read from local storage as they are now and wrapped in one
            // ZenvirixLayoutSettings object. ImportLayouts reads the same JSON shape back.
            var layoutSettings = _localInformationStorageService.LoadLocalInformation<LocalSavedLayouts>();
            var monitoringDashboards = _localInformationStorageService.LoadLocalInformation<LocalMonitoringDashboardCollection>();

            var zenvirixLayoutSettings = new ZenvirixLayoutSettings
            {
                Layouts = layoutSettings,
                MonitoringDashboards = monitoringDashboards
            };

            System.IO.File.WriteAllText(file, JsonConvert.SerializeObject(zenvirixLayoutSettings));

            // Open directory
            System.Diagnostics.Process.Start(System.IO.Path.GetDirectoryName(file));
        }

        private void ImportLayouts()
        {
            var layoutFile = new System.Windows.Forms.OpenFileDialog
            {
                Filter = Devices.csLocalize("{29ec1c9b-4ce6-46d5-897c-1e3785f80545}"),
                Multiselect = false
            };

            // Unlike the export, this uses the Windows Forms dialog, so only DialogResult.OK
            // continues.
            if (layoutFile.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // The file is read and parsed before the user confirms, so a file that cannot be read
            // or parsed fails before the question is ever shown.
            var layouts = JsonConvert.DeserializeObject<ZenvirixLayoutSettings>(System.IO.File.ReadAllText(layoutFile.FileName));

            var dialogResult = _messageManager.Show(Devices.csLocalize("{fce30df3-7211-49f1-bd5c-2c6693e19da5}"), Devices.csLocalize("{8f073457-e534-4fbf-9e15-4f81fa4eb95e}"), MessageBoxButton.YesNoCancel);
            // Of the three buttons, only Yes continues; No and Cancel both leave the stored
            // layouts unchanged.
            if (dialogResult != MessageBoxResult.Yes)
            {
                return;
            }

            // Both stored records are overwritten with the imported parts; nothing is merged with
            // the current layouts.
            _localInformationStorageService.SaveLocalInformation(layouts.Layouts);
            _localInformationStorageService.SaveLocalInformation(layouts.MonitoringDashboards);
        }

        /// <summary>
        /// Replaces both stored layout records with freshly constructed empty instances, but only
        /// after the user confirms with Yes.
        /// </summary>
        private void ResetLayout()
        {
            var dialogResult = _messageManager.Show(Devices.csLocalize("{00b8f5bf-0eb7-492e-851a-dcf24a2f9aba}"), Devices.csLocalize("{8f073457-e534-4fbf-9e15-4f81fa4eb95e}"), MessageBoxButton.YesNoCancel);
            if (dialogResult != MessageBoxResult.Yes)
            {
                return;
            }

            _localInformationStorageService.SaveLocalInformation(new LocalSavedLayouts());
            _localInformationStorageService.SaveLocalInformation(new LocalMonitoringDashboardCollection());
        }

        private void OpenFileBrowser(object parameter)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog
            {
                InitialDirectory = Devices.csLocalize("{eeea97d4-d9b2-49f4-a460-3e6dd2b0b632}"),
                Filter = Devices.csLocalize("{cd6ad40f-83af-46b7-a188-6b32bc4e35f6}"),
                FilterIndex = 0,
                RestoreDirectory = true
            };

            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // Checks the path again after the dialog returns; a missing file shows a message and
            // leaves the logo and _isLogoChanged unchanged.
            if (!System.IO.File.Exists(openFileDialog.FileName))
            {
                _messageManager.Show(LocalizedStrings.GeneralSettingsViewModel_OpenFileBrowser_Der_angegebene_Pfad_existiert_nicht, (Devices.csLocalize("{ef2ab8e1-90b7-4beb-a8b0-baadd08ce981}")));
                return;
            }


            // The flag is set before the image is loaded, so it stays true even if loading the
            // file then throws.
            _isLogoChanged = true;
            string fileName = openFileDialog.FileName;
            // The chosen file is scaled through ImageToThumbnail with 256 by 256 and turned into
            // bytes; those bytes, not the original file, become the stored logo.
            CompanyLogoForRSInventory = BitmapImageHelper.BitmapImageToArray(BitmapImageHelper.ImageToThumbnail(new BitmapImage(new Uri(fileName)), 256, 256));
            // The display image is rebuilt from the converted bytes, so the preview matches what
            // AcceptChanges will save.
            CompanyLogoForRSInventoryImage = BitmapImageHelper.BytesToImage(CompanyLogoForRSInventory);
        }

        /// <summary>
        /// After a Yes, clears the bytes, the preview image and the use flag, and marks the logo as
        /// changed. The next AcceptChanges then stores no logo locally and, if the right is
        /// present, sends a null logo with the flag off to the server.
        /// </summary>
        private void DeleteCustomLogo(object parameter)
        {
            var dialogResult = _messageManager.Show(LocalizedStrings.GeneralSettingsViewModel_DeleteCustomLogo_Sind_Sie_sicher__dass_die_das_Logo_wirklich_entfernen_wollen_, Devices.csLocalize("{08e8b87e-1596-4fde-9d21-e67630a54895}"), MessageBoxButton.YesNoCancel);
            if (dialogResult != MessageBoxResult.Yes)
            {
                return;
            }

            CompanyLogoForRSInventory = null;
            CompanyLogoForRSInventoryImage = null;
            UseCompanyLogo = false;
            _isLogoChanged = true;
        }

    }
}
