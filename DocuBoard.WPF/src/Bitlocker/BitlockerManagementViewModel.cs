/*
 * Loads and shows BitLocker encryption status for one customer's notebooks and workstations, as a
 * grid of devices and three pie-style charts. Initialize must set the customer before the screen
 * is first activated. Activation then calls Load, which runs three service requests in parallel.
 * It joins their results into one grid row per device volume and fills the chart collections.
 * Commands on the grid start a remote session to a device, copy a recovery key, or (in dev builds
 * only) open a details window for the selected row.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Logins;
using Bradefen.Interfaces.Bitlocker;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bitlocker;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Bitlocker.Entities;
using DocuBoard.WPF.Views.NavigationTree.SupRemo;
using Microsoft.VisualStudio.Threading;
using Nito.AsyncEx;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.Bitlocker
{
    public class BitlockerManagementViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IAssetManagementServerService _serverService;
        private readonly IBitlockerInformationService _bitlockerInformationService;
        private readonly IAuthenticationHandler _authenticationHandler;

        /// <summary>
        /// Customer whose devices are loaded; it stays zero until Initialize runs, and Load throws
        /// while it is zero.
        /// </summary>
        private int _customerI3D;

        public BitlockerManagementViewModel(
            IWindowManager windowManager,
            IMessageManager messageManager,
            IAuthenticationHandler authenticationHandler,
            IAssetManagementServerService serverService,
            IBitlockerInformationService bitlockerInformationService
        )
        {
            _windowManager = windowManager;
            _messageManager = messageManager;

            // SetRequiredLicenses returns the handler that is stored, so every later license and
            // rights check in this class goes through the configured instance.
            _authenticationHandler = authenticationHandler.SetRequiredLicenses(ApplicationKind.BrimevanSupRemo);
            _serverService = serverService;
            _bitlockerInformationService = bitlockerInformationService;
            DisplayName = LocalizedStrings.BitlockerManagementViewModel_BitlockerManagementViewModel_Bitlocker;

            // Whether the remote-session command can execute is decided once, here, from the
            // license and right 20800059; the async rights check is run synchronously through
            // AsyncContext.Run, so construction waits for it.
            ConnectSupremoCommand = new AsyncCommand<object>(ConnectSupremo, _authenticationHandler.HasLicense && AsyncContext.Run(() => _authenticationHandler.HasRight(20800059)).IsSuccess);
            // Outside dev builds OpenBitlockerDetailsCommand is never assigned and stays null.
            if (Features.IsDevBuild)
            {
#pragma warning disable WPF0041
                OpenBitlockerDetailsCommand = new DelegateCommand<object>(OpenBitlockerDetails);
#pragma warning restore WPF0041
            }

            CopyRecoveryKeyToClipBoardCommand = new DelegateCommand<object>(CopyRecoveryKeyToClipBoard);
        }

        public ICommand<object> OpenBitlockerDetailsCommand { get; set; }
        public ICommand<object> ConnectSupremoCommand { get; set; }

        public ICommand<object> CopyRecoveryKeyToClipBoardCommand { get; set; }

        public bool NoNotebooks
        {
            get => _noNotebooks;
            set => Set(ref _noNotebooks, value);
        }

        public bool NoWorkstations
        {
            get => _noWorkstations;
            set => Set(ref _noWorkstations, value);
        }

        public bool NoWindowsDevices
        {
            get => _noWindowsDevices;
            set => Set(ref _noWindowsDevices, value);
        }

        public ObservableCollection<BitlockerChartItem> TPMModuleInformation
        {
            get => _tpmModuleInformation;
            set => Set(ref _tpmModuleInformation, value);
        }

        public ObservableCollection<BitlockerChartItem> NotebooksInformation
        {
            get => _notebooksInformation;
            set => Set(ref _notebooksInformation, value);
        }

        public ObservableCollection<BitlockerChartItem> WorkstationsInformation
        {
            get => _workstationsInformation;
            set => Set(ref _workstationsInformation, value);
        }

        public ObservableCollection<BitlockerGridInformationModel> Devices
        {
            get => _devices;
            set => Set(ref _devices, value);
        }

        public BitlockerGridInformationModel SelectedDevice
        {
            get => _selectedDevice;
            set => Set(ref _selectedDevice, value);
        }

        private readonly IWindowManager _windowManager;
        private ObservableCollection<BitlockerChartItem> _workstationsInformation;

        /// <summary>
        /// Only stores the customer; nothing is loaded until the screen is activated, so calling
        /// this after the first successful activation has no visible effect.
        /// </summary>
        public void Initialize(int customerI3D)
        {
            _customerI3D = customerI3D;
        }

        private void OpenBitlockerDetails(object data)
        {
            // Without a selected grid row there is nothing to show, so no window is opened.
            if (SelectedDevice == null)
            {
                return;
            }

            var viewModel = IoC.Get<ClientBitlockerDetailsViewModel>();
            // The details view model loads in the background while its window is already being
            // shown, so the window can appear before its data arrives.
            viewModel.Initialize(SelectedDevice).Forget();

            var windowSettings = WindowSettings.WithSize(500, 400, 400, 300);
            _windowManager.ShowWindowAsync(viewModel, settings: windowSettings);
        }

        public async Task ConnectSupremo(object parameter)
        {
            // Grid rows are passed as the command parameter; any other parameter type is ignored.
            if (parameter is not BitlockerGridInformationModel device)
            {
                return;
            }

            // The rights check for 20800060 is awaited before any session work, so a failing check
            // stops the method before the service is resolved or a session is started.
            await _authenticationHandler.ThrowIfRightIsMissing(20800060, LocalizedStrings.FilterDataSortableList_OpenFilterWindow_23);
            var supRemoService = IoC.Get<ISupRemoService>();
            var remoteControlHelper = new SupRemoRemoteControlHelper(supRemoService, _messageManager);
            // The session start is not awaited, so this method completes as soon as the session
            // has been started.
            remoteControlHelper.StartSupRemoRemoteSessionAsync(device.DeviceI3D).Forget();
        }

        public void CopyRecoveryKeyToClipBoard(object parameter)
        {
            // Only a key protector parameter is handled; the copied text is its RecoveryPassword
            // as stored, with no further checks.
            if (parameter is AssetManagementBitlockerInformationKeyProtectorDTO keyProtector)
            {
                Clipboard.SetText(keyProtector.RecoveryPassword);
            }
        }

        #region BootHandling

        protected override async Task OnActivateAsync(CancellationToken cancellationToken)
        {
            // Loading happens on activation until it has succeeded once. Later activations show
            // the data already loaded, and the flag is set before the await so that an overlapping
            // activation does not load a second time.
            if (!_isLoaded)
            {
                _isLoaded = true;
                try
                {
                    await Load();
                }
                catch
                {
                    _isLoaded = false;
                    IsLoading = false;
                    throw;
                }
            }

            await base.OnActivateAsync(cancellationToken);
        }

        /// <summary>
        /// Builds all grid and chart data from scratch on each call, replacing the collections
        /// instead of changing them, so bindings see one property change per collection.
        /// </summary>
        private async Task Load()
        {
            // A zero customer means Initialize was not called; the exception is raised before
            // IsLoading is set, so the busy state is never shown.
            if (_customerI3D == 0)
            {
                throw new Exception(LocalizedStrings.BitlockerManagementViewModel_Load_KeinKundeAusgewählt);
            }

            IsLoading = true;
            // The three requests are started here without awaiting, so they run at the same time.
            var devices = _serverService.GetAssetManagementDeviceTreeInformation(new AssetManagementDeviceTreeInformationFilter
            {
                CustomerI3Ds = new List<int> { _customerI3D }
            });

            var bitlockerInformationResult = _bitlockerInformationService.GetBitlockerInformationsByFilter(new AssetManagementBitlockerInformationFilter
            {
                CustomerI3Ds = _customerI3D.ObjectToList()
            });

            var logicalDevicesResult = _serverService.GetAllAssetManagementLogicalDevice();

            // All three requests run in parallel, and the results are read only after every one
            // has finished. If any request fails, the awaited WhenAll throws, and the caller resets
            // IsLoading.
            await Task.WhenAll(devices, logicalDevicesResult, bitlockerInformationResult);

            // Reading Result after WhenAll does not block, because every task has finished by now.
            // Only devices whose class is "notebooks" or "workstations", ignoring case, are kept,
            // so every later ToLower call on DeviceClass sees a value that is not null.
            List<AssetManagementDeviceTreeInformationDTO> winDevices = devices.Result.Data.Where(x => x.DeviceClass?.ToLower() == "notebooks" || x.DeviceClass?.ToLower() == "workstations").ToList();
            // Logical devices are narrowed to the kept devices; their count per device becomes the
            // divisor of the derived locked percentage below.
            List<AssetManagementLogicalDeviceDTO> logicalDevices = logicalDevicesResult.Result.Data.Where(x => winDevices.Select(f => f.I3D).Contains(x.DeviceI3D)).ToList();

            List<AssetManagementBitlockerInformationDTO> bitLockerInformations = bitlockerInformationResult.Result.Data.Where(x => !x.IsDeleted).ToList();

            // Laptops are reclassified as Notebooks even if their class was workstations, so such
            // a device counts only under notebooks in the flags and charts.
            winDevices.Where(x => x.IsLaptop).ForEach(x => x.DeviceClass = "Notebooks");
            NoWindowsDevices = winDevices.Count == 0;
            NoWorkstations = winDevices.Count(x => x.DeviceClass.ToLower() == "workstations") == 0;
            NoNotebooks = winDevices.Count(x => x.DeviceClass.ToLower() == "notebooks") == 0;

            Devices = new ObservableCollection<BitlockerGridInformationModel>();

            foreach (var winDevice in winDevices)
            {
                var deviceBitLockerInformation = bitLockerInformations.Where(x => x.DeviceI3D == winDevice.I3D).ToList();
                // A device with no BitLocker records still gets exactly one row, without mount
                // point or encryption data.
                if (!deviceBitLockerInformation.EmptyIfNull().Any())
                {
                    var singleDevice = new BitlockerGridInformationModel
                    {
                        DeviceShortName = winDevice.ShortName,
                        DeviceClass = winDevice.DeviceClass,
                        DeviceI3D = winDevice.I3D,
                        HasTpmModule = winDevice.HasTpmModule,
                        UserName = winDevice.UserName,
                        LockedPercent = winDevice.LockedPercent,
                        KeyProtectors = new ObservableCollection<AssetManagementBitlockerInformationKeyProtectorDTO>()
                    };
                    Devices.Add(singleDevice);
                }
                else
                {
                    // Each BitLocker record of the device becomes its own row, so a device with
                    // volumes C: and D: shows two rows sharing the device columns.
                    foreach (var bitLocker in deviceBitLockerInformation)
                    {
                        var previousLockedPercent = winDevice.LockedPercent;
                        // Counts distinct mount points that have at least one key protector and a
                        // positive encryption percentage. The value is the same for every record
                        // of the device, so it is recomputed without change on each pass.
                        double lockedCounter = deviceBitLockerInformation.DistinctBy(x => x.MountPoint)
                            .Count(y => y.KeyProtectors != null && y.KeyProtectors.Any() && y.EncryptionPercentage > 0);
                        double deviceCount = logicalDevices.Count(f => f.DeviceI3D == winDevice.I3D);
                        // The reported LockedPercent is replaced only when it is zero and both
                        // counts are positive; e.g. two locked mount points out of three logical
                        // devices give 2 / 3 * 100 ≈ 66.67. The row gets this value, but the
                        // charts below read the device's own LockedPercent.
                        if (previousLockedPercent == 0 && lockedCounter > 0 && deviceCount > 0)
                        {
                            previousLockedPercent = (lockedCounter / deviceCount) * 100.0;
                        }

                        var bitLockerDevice = new BitlockerGridInformationModel
                        {
                            DeviceShortName = winDevice.ShortName,
                            DeviceClass = winDevice.DeviceClass,
                            DeviceI3D = winDevice.I3D,
                            HasTpmModule = winDevice.HasTpmModule,
                            UserName = winDevice.UserName,
                            LockedPercent = previousLockedPercent,
                            MountPoint = bitLocker.MountPoint,
                            VolumeStatus = bitLocker.VolumeStatus,
                            EncryptionPercentage = bitLocker.EncryptionPercentage,
                            KeyProtectors = new ObservableCollection<AssetManagementBitlockerInformationKeyProtectorDTO>()
                        };

                        // A record without protectors still produces a row, with an empty
                        // protector list.
                        if (!bitLocker.KeyProtectors.EmptyIfNull().Any())
                        {
                            Devices.Add(bitLockerDevice);
                        }
                        else
                        {
                            // Protectors without a recovery password or marked deleted are
                            // dropped. The rest are ordered by ChangedAt, and DistinctBy keeps the
                            // first, earliest changed entry for each KeyProtectorId. If all are
                            // dropped, the row is added with an empty list, as in the branch
                            // above.
                            foreach (var protector in bitLocker.KeyProtectors.Where(x => !string.IsNullOrWhiteSpace(x.RecoveryPassword) && !x.IsDeleted).OrderBy(y => y.ChangedAt).DistinctBy(f => f.KeyProtectorId).EmptyIfNull()
                                         .ToList())
                            {
                                bitLockerDevice.KeyProtectors.Add(protector);
                            }

                            Devices.Add(bitLockerDevice);
                        }
                    }
                }
            }

            // The three TPM slices split on the nullable HasTpmModule: true, false and no value.
            // Each device therefore falls into exactly one slice.
            TPMModuleInformation = new ObservableCollection<BitlockerChartItem>
            {
                new()
                {
                    Count = winDevices.Count(x => x.HasTpmModule.GetValueOrDefault()), Argument = LocalizedStrings.BitlockerManagementViewModel_Load_TPMModulVorhanden, Color = ApplicationColors.Blue
                },
                new()
                {
                    Count = winDevices.Count(x => x.HasTpmModule == false), Argument = LocalizedStrings.BitlockerManagementViewModel_Load_KeinTPMModulVorhanden, Color = ApplicationColors.BlueDark
                },
                new()
                {
                    Count = winDevices.Count(x => !x.HasTpmModule.HasValue), Argument = LocalizedStrings.BitlockerManagementViewModel_Load_Unbekannt, Color = ApplicationColors.Orange
                }
            };

            // Slices use exact bounds: 100 is full, strictly between 0 and 100 is partial, and 0
            // is none, so 66.67 counts as partial. A value outside 0 to 100 falls into no slice.
            NotebooksInformation = new ObservableCollection<BitlockerChartItem>
            {
                new()
                {
                    Count = winDevices.Where(x => x.DeviceClass.ToLower() == "notebooks").Count(x => x.LockedPercent == 100), Argument = LocalizedStrings.BitlockerLockedPercentageTextConverter_Convert_VollVerschlüsselt, Color = ApplicationColors.Blue
                },
                new()
                {
                    Count = winDevices.Where(x => x.DeviceClass.ToLower() == "notebooks").Count(x => x.LockedPercent < 100 && x.LockedPercent > 0), Argument = LocalizedStrings.BitlockerLockedPercentageTextConverter_Convert_TeilweiseVerschlüsselt, Color = ApplicationColors.BlueLight
                },
                new()
                {
                    Count = winDevices.Where(x => x.DeviceClass.ToLower() == "notebooks").Count(x => x.LockedPercent == 0), Argument = LocalizedStrings.BitlockerLockedPercentageTextConverter_Convert_Unverschlüsselt, Color = ApplicationColors.BlueDark
                }
            };

            // Same three bounds as the notebook chart, applied to devices still classed as
            // workstations after the laptop reclassification.
            WorkstationsInformation = new ObservableCollection<BitlockerChartItem>
            {
                new()
                {
                    Count = winDevices.Where(x => x.DeviceClass.ToLower() == "workstations").Count(x => x.LockedPercent == 100), Argument = LocalizedStrings.BitlockerLockedPercentageTextConverter_Convert_VollVerschlüsselt, Color = ApplicationColors.Blue
                },
                new()
                {
                    Count = winDevices.Where(x => x.DeviceClass.ToLower() == "workstations").Count(x => x.LockedPercent < 100 && x.LockedPercent > 0), Argument = LocalizedStrings.BitlockerLockedPercentageTextConverter_Convert_TeilweiseVerschlüsselt, Color = ApplicationColors.BlueLight
                },
                new()
                {
                    Count = winDevices.Where(x => x.DeviceClass.ToLower() == "workstations").Count(x => x.LockedPercent == 0), Argument = LocalizedStrings.BitlockerLockedPercentageTextConverter_Convert_Unverschlüsselt, Color = ApplicationColors.BlueDark
                }
            };

            // Reached only when nothing above threw; on failure the catch in OnActivateAsync
            // clears the busy state instead.
            IsLoading = false;
        }

        /// <summary>
        /// Set to true before loading and set back to false if loading throws, so only a completed
        /// load is kept and the next activation retries a failed one.
        /// </summary>
        private bool _isLoaded;

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                // Property change is raised only on a real change, so setting the same value twice
                // does not notify the view again.
                if (value == _isLoading)
                {
                    return;
                }

                _isLoading = value;
                NotifyOfPropertyChange();
            }
        }

        private bool _isLoading;
        private bool _noNotebooks;
        private bool _noWorkstations;
        private bool _noWindowsDevices;
        private ObservableCollection<BitlockerChartItem> _tpmModuleInformation;
        private ObservableCollection<BitlockerChartItem> _notebooksInformation;
        private ObservableCollection<BitlockerGridInformationModel> _devices;
        private BitlockerGridInformationModel _selectedDevice;

        #endregion
    }
}
