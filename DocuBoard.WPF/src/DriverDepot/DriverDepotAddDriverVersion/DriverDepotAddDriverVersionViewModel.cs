/*
 * View model for a dialog that collects a new driver version: a name, a driver type, operating
 * systems and device models. The constructor starts three independent loads from the driver depot
 * service without awaiting them: driver types, all models and all operating systems. When a device
 * model id is passed in, the matching model is checked once the model list arrives. When device
 * operating systems are passed in, each one is saved to the depot after the full list loads, and
 * its id is added to the selection. Saving only closes the screen with a true result, and only
 * once a name and a type are set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotSelectModels;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotAddDriverVersion
{
    [SuppressMessage("ReSharper", "ExplicitCallerInfoArgument")]
    public sealed class DriverDepotAddDriverVersionViewModel : Screen
    {
        private readonly IDriverDepotService _driverDepotService;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// Each Pair holds a checked flag in First and the model in Second; SelectedModels is
        /// derived from these flags.
        /// </summary>
        private List<Pair<bool, AssetManagementDriverDepotModelDTO>> _allModels;
        private List<AssetManagementDriverDepotOperatingSystemDTO> _allOperatingSystems;
        private bool _isLoadingDeviceOperatingSystems;
        private bool _isLoadingModels;
        private bool _isLoadingOperatingSystems;
        private bool _isLoadingTypList;
        /// <summary>
        /// GetDeviceOperatingSystems fills this with the I3D values of the saved systems, stored as
        /// objects.
        /// </summary>
        private List<object> _selectedOperatingSystems;
        private bool _showAddButton;
        /// <summary>
        /// Full driver type DTOs from the last load; TypList carries only their names.
        /// </summary>
        private List<AssetManagementDriverDepotTypDTO> _typList;
        private string _selectedTypName;
        /// <summary>
        /// Requested type name, used once the type list has loaded to preselect a matching entry.
        /// </summary>
        private string _typName;
        public DriverDepotAddDriverVersionViewModel(string typName, int? deviceModelI3D = null, List<AssetManagementOSDTO> assetManagementDeviceOs = null)
        {
            DisplayName = LocalizedStrings.DriverDepotAddDriverVersionViewModel_DriverDepotAddDriverVersionViewModel_VersionAnlegen;

            _typName = typName;
            ShowAddButton = true;

            _driverDepotService = IoC.Get<IDriverDepotService>();
            _messageManager = IoC.Get<IMessageManager>();
            // The command is enabled only while CanSaveNewDriverVersion holds: a version object, a
            // non-blank name and a non-blank type.
            SaveNewDriverVersionCommand = new DelegateCommand(SaveNewDriverVersion, CanSaveNewDriverVersion);

            // CreatedDate is stamped when the dialog is built, not when it is saved.
            NewDriverVersion = new AssetManagementDriverDepotDriverVersionDTO
            {
                CreatedDate = DateTime.Now
            };

            TypList = new BindableCollection<string>();
            SelectedOperatingSystems = new List<object>();
            // The setter ignores this value; it only raises change notification.
            SelectedModels = new List<object>();

            // Fire-and-forget: the constructor returns before any data arrives, and each load
            // reports its own errors through the message manager.
            LoadData(deviceModelI3D, assetManagementDeviceOs).Forget();
        }

        public BindableCollection<string> TypList { get; set; }

        public string SelectedTypName
        {
            get => _selectedTypName;
            set
            {
                _selectedTypName = value;
                NotifyOfPropertyChange();
            }
        }

        public bool ShowAddButton
        {
            get => _showAddButton;
            set
            {
                _showAddButton = value;
                NotifyOfPropertyChange();
            }
        }

        public AssetManagementDriverDepotDriverVersionDTO NewDriverVersion { get; set; }

        public ICommand SaveNewDriverVersionCommand { get; private set; }

        public List<object> SelectedOperatingSystems
        {
            get => _selectedOperatingSystems;
            set
            {
                _selectedOperatingSystems = value;
                NotifyOfPropertyChange();
            }
        }

        public List<object> SelectedModels
        {
            // Derived on each read from the checked pairs, so it returns the Pair objects
            // themselves and is null until AllModels is set.
            get => AllModels?.Where(x => x.First).Cast<object>().ToList();
            // The assigned value is discarded; any assignment only tells bindings to read the
            // getter again.
            set { NotifyOfPropertyChange(); }
        }

        public List<Pair<bool, AssetManagementDriverDepotModelDTO>> AllModels
        {
            get => _allModels;
            set
            {
                _allModels = value;
                NotifyOfPropertyChange();
            }
        }

        public bool IsLoadingModels
        {
            get => _isLoadingModels;
            set
            {
                _isLoadingModels = value;
                NotifyOfPropertyChange();
            }
        }

        public List<AssetManagementDriverDepotOperatingSystemDTO> AllOperatingSystems
        {
            get => _allOperatingSystems;
            set
            {
                _allOperatingSystems = value;
                NotifyOfPropertyChange();
            }
        }

        public bool IsLoadingOperatingSystems
        {
            // True while either the full list or the device systems are loading, so bindings see
            // one busy state for both.
            get => IsLoadingDeviceOperatingSystems || _isLoadingOperatingSystems;
            set
            {
                _isLoadingOperatingSystems = value;
                NotifyOfPropertyChange();
            }
        }

        public bool IsLoadingDeviceOperatingSystems
        {
            get => _isLoadingDeviceOperatingSystems;
            set
            {
                _isLoadingDeviceOperatingSystems = value;
                // Raises notification for the combined IsLoadingOperatingSystems property instead
                // of this one, because that getter includes this flag.
                NotifyOfPropertyChange(() => IsLoadingOperatingSystems);
            }
        }

        public bool IsLoadingTypList
        {
            get => _isLoadingTypList;
            set
            {
                _isLoadingTypList = value;
                NotifyOfPropertyChange();
            }
        }

        private Task LoadData(int? deviceModelI3D = null, List<AssetManagementOSDTO> assetManagementDeviceOs = null)
        {
            // The device systems are created and selected only after the full list has been
            // requested, so their ids can match entries in AllOperatingSystems. This continuation
            // runs on the UI thread.
            LoadAllOperatingSystems().ContinueWith(x => GetDeviceOperatingSystems(assetManagementDeviceOs), TaskScheduler.FromCurrentSynchronizationContext());

            // Runs on the UI thread once the model load finishes. Example: with deviceModelI3D 7,
            // the pair whose model has I3D 7 gets First set to true, and SelectedModels then
            // returns that pair.
            LoadAllModels().ContinueWith(x =>
            {
                if (deviceModelI3D.HasValue)
                {
                    var model = AllModels.FirstOrDefault(f => f.Second.I3D == deviceModelI3D);
                    if (model != null)
                        model.First = true;
                }

                // Assigning through the setter only fires change notification, so bindings pick up
                // the checked model.
                SelectedModels = SelectedModels.ToList();
            }, TaskScheduler.FromCurrentSynchronizationContext());

            // The type list loads independently of the other two; LoadData returns a completed
            // task at once while all three loads continue.
            LoadDriverTypList().Forget();

            return Task.CompletedTask;
        }

        private async Task LoadDriverTypList()
        {
            IsLoadingTypList = true;

            Result<List<AssetManagementDriverDepotTypDTO>> result = await _driverDepotService.ScanAndSaveDriverDepotTyp();
            if (result.IsError)
            {
                IsLoadingTypList = false;
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotAddDriverVersionViewModel_LoadDriverTypList_EsIstFolgenderFehlerBeimLadenDerTreiberGruppenAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.General_Error);
                return;
            }

            _typList = result.Data;
            // AddRange appends, so loaded names are added to whatever the collection already
            // holds.
            TypList.AddRange(_typList.Select(x => x.Name));

            // The match ignores case and surrounding spaces. Example: a requested type " Audio "
            // selects the entry "audio". With no match or no requested name, SelectedTypName stays
            // null and saving stays disabled.
            SelectedTypName = TypList.FirstOrDefault(x => x.ToLower().Trim() == _typName?.ToLower().Trim());

            IsLoadingTypList = false;
        }

        private bool CanSaveNewDriverVersion()
        {
            if (NewDriverVersion == null)
                return false;
            if (string.IsNullOrWhiteSpace(NewDriverVersion.Name))
                return false;
            if (string.IsNullOrWhiteSpace(SelectedTypName))
                return false;

            return true;
        }

        private async Task LoadAllModels()
        {
            IsLoadingModels = true;
            Result<List<AssetManagementDriverDepotModelDTO>> result = await _driverDepotService.GetDriverDepotModelByFilter(new DriverDepotModelFilter());
            if (result.IsError)
            {
                IsLoadingModels = false;
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotAddDriverVersionViewModel_LoadAllModels_EsIstFolgenderFehlerBeimLadenDerModelleAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.General_Error);
                return;
            }

            // Every model starts unchecked; LoadData's continuation checks the device model
            // afterwards.
            AllModels = result.Data.Select(x => new Pair<bool, AssetManagementDriverDepotModelDTO>(false, x)).ToList();

            IsLoadingModels = false;
        }

        private async Task GetDeviceOperatingSystems(List<AssetManagementOSDTO> assetManagementDeviceOs)
        {
            // Without device systems nothing is created and the loading flag is never raised.
            if (assetManagementDeviceOs == null)
                return;

            IsLoadingDeviceOperatingSystems = true;

            foreach (AssetManagementOSDTO deviceOs in assetManagementDeviceOs)
            {
                // The scan runs once per device system; a failed scan is reported, but the save
                // below still runs.
                Result result = await _driverDepotService.ScanNewOperatingSystems();
                if (result.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotAddDriverVersionViewModel_GetDeviceOperatingSystems_EsIstFolgenderFehlerBeimAktualisierenDerBetriebssystemeAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.General_Error);
                }

                // Saves the device's reported name and architecture as a depot operating system;
                // the id it returns is what gets selected.
                Result<AssetManagementDriverDepotOperatingSystemDTO> createOsResult = await _driverDepotService.SaveOrUpdateDriverDepotOperatingSystem(new AssetManagementDriverDepotOperatingSystemDTO
                {
                    Architecture = deviceOs.OSArchitecture,
                    Name = deviceOs.ReportedOS
                });
                if (createOsResult.IsError)
                {
                    _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotAddDriverVersionViewModel_GetDeviceOperatingSystems_EsIstFolgenderFehlerBeimAnlegenDesBetriebssystemsAufgetreten01, Environment.NewLine, createOsResult.Message), LocalizedStrings.General_Error);

                    // Stops at the first failed save: ids added for earlier systems remain in the
                    // list, but the copy-and-notify step below is skipped.
                    IsLoadingDeviceOperatingSystems = false;
                    return;
                }

                // Adding to the existing list raises no notification by itself.
                SelectedOperatingSystems.Add(createOsResult.Data.I3D);
            }

            // Assigns a new list instance after the loop, so bindings receive one change
            // notification with all added ids.
            SelectedOperatingSystems = SelectedOperatingSystems.ToList();

            IsLoadingDeviceOperatingSystems = false;
        }

        private async Task LoadAllOperatingSystems()
        {
            IsLoadingOperatingSystems = true;
            Result<List<AssetManagementDriverDepotOperatingSystemDTO>> result = await _driverDepotService.GetDriverDepotOperatingSystemsByFilter(new DriverDepotOperatingSystemFilter());
            if (result.IsError)
            {
                IsLoadingOperatingSystems = false;
                _messageManager.ShowError(string.Format(LocalizedStrings.DriverDepotAddDriverVersionViewModel_LoadAllOperatingSystems_EsIstFolgenderFehlerBeimLadenDerBetriebssystemeAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.General_Error);
                return;
            }

            AllOperatingSystems = result.Data;

            IsLoadingOperatingSystems = false;
        }

        private void SaveNewDriverVersion()
        {
            // Closes the screen with a true result; nothing is sent to the service here.
            TryCloseAsync(true);
        }
    }
}
