/*
 * Backs a list of devices that shows, for one Windows update, whether each device has it
 * installed, queued, failed or not installed, and lets the user queue an immediate installation
 * for the selected device. A caller passes the parent, the update and already loaded customers,
 * sites, devices and install history into Initialize. Initialize fetches this update's
 * installation jobs from the monitoring service and then builds one row per device, sorted by
 * customer name. The command saves a new waiting job for the selected device, with reboot settings
 * from a dialog where the user asks for them, and then marks that row as set to install.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.DeviceUpdateSettings.SetRebootSettings;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.ContentViews.ListView
{
    /// <summary>
    /// Caliburn.Micro screen whose row list stays empty until Initialize has run; the command and
    /// all status checks depend on that call having finished.
    /// </summary>
    public class ListViewViewModel : Screen
    {
        #region Private Fields

        UpdateDeviceInformationViewModel _parent;

        private WindowsUpdateManagementSettingsModel _currentUpdate;

        private List<AssetManagementWindowsUpdateDTO> _allUpdates;

        private List<CustomerPreviewDTO> _customers;

        private List<CustomerSiteDTO> _customerSites;

        private List<AssetManagementDeviceDTO> _devices;

        /// <summary>
        /// Install history supplied by the caller; a row counts only through its DeviceI3D and
        /// IsInstalled values, and no update GUID is compared here.
        /// </summary>
        private List<AssetManagementWindowsUpdateHistoryDTO> _updateHistoryData;

        /// <summary>
        /// Jobs for the current update's GUID, filled by LoadData; after that call it is never
        /// null, because a result without data becomes an empty list.
        /// </summary>
        private List<AssetManagementWindowsUpdateJobDTO> _updateJobs;

        private WindowsUpdateManagementSettingsModel _update;

        /// <summary>
        /// Rows bound to the view, kept ordered by customer name through AddSorted.
        /// </summary>
        private BindableCollection<UpdateDeviceInformationListViewModel> _allDeviceInformation;

        private UpdateDeviceInformationListViewModel _selectedInformation;
        #endregion

        #region Public Properties
        public WindowsUpdateManagementSettingsModel Update
        {
            get => _update;
            set => Set(ref _update, value);
        }

        public BindableCollection<UpdateDeviceInformationListViewModel> AllDeviceInformation
        {
            get => _allDeviceInformation;
            set => Set(ref _allDeviceInformation, value);
        }

        /// <summary>
        /// The row the command acts on; CanSet reads its status and SetUpdateToInstantInstall reads
        /// its device I3D.
        /// </summary>
        public UpdateDeviceInformationListViewModel SelectedInformation
        {
            get => _selectedInformation;
            set => Set(ref _selectedInformation, value);
        }
        /// <summary>
        /// Assigned once in the constructor, and enabled only while CanSet returns true.
        /// </summary>
        public ICommand SetUpdateToInstantInstallCommand { get; set; }
        #endregion

        /// <summary>
        /// The empty collection is created before the command so bindings see a non-null list; no
        /// data is loaded until Initialize runs.
        /// </summary>
        public ListViewViewModel()
        {
            AllDeviceInformation = new BindableCollection<UpdateDeviceInformationListViewModel>();

            InitiateCommand();
        }

        #region Public Methods
        /// <summary>
        /// Must be awaited before the view is used: it stores the shared lists, loads the jobs and
        /// then builds the rows. It returns this, so a caller can create, await and use the
        /// instance in one expression. Each call adds rows to AllDeviceInformation without clearing
        /// the rows already there.
        /// </summary>
        public async Task<ListViewViewModel> Initialize(UpdateDeviceInformationViewModel parent, WindowsUpdateManagementSettingsModel currentUpdate, List<AssetManagementWindowsUpdateDTO> allUpdates, List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devices, List<AssetManagementWindowsUpdateHistoryDTO> updateHistoryData)
        {
            _parent = parent;
            _currentUpdate = currentUpdate;
            _allUpdates = allUpdates;
            _customers = customers;
            _customerSites = customerSites;
            _devices = devices;
            _updateHistoryData = updateHistoryData;

            // Update has to be set before LoadData, which reads its update GUID to build the job
            // filter.
            Update = _currentUpdate;

            await LoadData();
            // Runs only after the await, so _updateJobs is already filled when each row's status
            // is derived from it.
            CreateAllDeviceInformation();

            return this;
        }
        #endregion

        #region Private Methods
        private void InitiateCommand()
        {
            // DevExpress.Mvvm AsyncCommand; CanSet decides whether the command may execute.
            SetUpdateToInstantInstallCommand = new AsyncCommand(SetUpdateToInstantInstall, CanSet);
        }

        private async Task LoadData()
        {
            // Only jobs for this update's GUID are fetched; the per-device checks below rely on
            // that list. When the call returns no data, an empty list is used instead.
            Result<List<AssetManagementWindowsUpdateJobDTO>> jobResult = await IoC.Get<IAssetManagementWindowsUpdateService>().GetWindowsUpdateJobByFilter(new WindowsUpdateJobFilter { UpdateGUID = Update.Update.UpdateGUID });

            _updateJobs = jobResult.Data ?? new List<AssetManagementWindowsUpdateJobDTO>();           
        }

        private void CreateAllDeviceInformation()
        {
            // Keeps only customers that own at least one of the devices; the query is deferred, so
            // it is evaluated again for each lookup inside the loop.
            IEnumerable<CustomerPreviewDTO> customer = _customers.Where(x => _devices.Select(f => f.CustomerI3D).Contains(x.I3D));

            foreach (AssetManagementDeviceDTO device in _devices)
            {
                // Each device gets its own row model resolved from IoC, filled with the device and
                // its owners.
                UpdateDeviceInformationListViewModel info = IoC.Get<UpdateDeviceInformationListViewModel>();
                info.Device = device;
                // Site and customer stay null when no record matches the device's I3D.
                info.CustomerSite = _customerSites.FirstOrDefault(x => x.I3D == device.CustomerSiteI3D);
                info.Customer = customer.FirstOrDefault(x => x.I3D == device.CustomerI3D);

                // Auf Gerät bereits installiert
                if (_updateHistoryData.Any(x => x.IsInstalled && x.DeviceI3D == device.I3D))
                {
                    // The four checks run in order and a later match overwrites an earlier one;
                    // the first two are complementary, so every row starts as either Installed or
                    // NotInstalled.
                    info.InstallationInformation = Tree.InstallationInformationenum.Installed;
                }

                // Auf Gerät nicht installiert
                if (!_updateHistoryData.Any(x => x.IsInstalled && x.DeviceI3D == device.I3D))
                {
                    info.InstallationInformation = Tree.InstallationInformationenum.NotInstalled;
                }

                // Auf diesem Gerät wurde das Update gewählt
                if (_updateJobs.Any(x => x.UpdateGUID == Update.Update.UpdateGUID && x.DeviceI3D == device.I3D && x.JobState == UpdateInstallationJobStateEnum.Waiting) && 
                    !_updateHistoryData.Any(y => y.IsInstalled && y.DeviceI3D == device.I3D))
                {
                    // A waiting job replaces only NotInstalled. Example: with an installed history
                    // row and a waiting job the row stays Installed; with no history row the same
                    // job makes it SetToInstall.
                    info.InstallationInformation = Tree.InstallationInformationenum.SetToInstall;
                }

                // Checked last and without the installed test, so a failed job for this update
                // sets Error even when history says installed.
                if (_updateJobs.Any(x => x.UpdateGUID == Update.Update.UpdateGUID && x.DeviceI3D == device.I3D && x.JobState == UpdateInstallationJobStateEnum.Failed))
                {
                    // Example: with no history, one waiting job and one failed job, the status
                    // goes NotInstalled, then SetToInstall, then Error.
                    info.InstallationInformation = Tree.InstallationInformationenum.Error;
                }

                // Inserts each row at its place by customer name, so the list is grouped by
                // customer rather than kept in device order.
                AllDeviceInformation.AddSorted(info, x => x.Customer.Name);
            }
        }

        private bool CanSet()
        {
            // Only NotInstalled or Error rows can be queued. With no selection both sides compare
            // null with an enum value, which is false, so the command stays disabled.
            if (SelectedInformation?.InstallationInformation == Tree.InstallationInformationenum.NotInstalled ||
               SelectedInformation?.InstallationInformation == Tree.InstallationInformationenum.Error
                )
                return true;

            return false;
        }

        private async Task SetUpdateToInstantInstall()
        {
            // Default prompt text; the reboot counters below may replace it, and the restart
            // question is shown whenever the final text is not blank.
            string message = LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Möchten_Sie_ein_Update_installieren_;
            int requireCounter = 0;
            int canCounter = 0;

            List<WindowsUpdateManagementSettingsModel> updatesToInstantInstall = new List<WindowsUpdateManagementSettingsModel>();

            #region JobTable-Behandlung

            List<AssetManagementWindowsUpdateJobDTO> newUpdateJobs = new List<AssetManagementWindowsUpdateJobDTO>();

            // Loads the selected device's existing jobs; a failed lookup stops the command before
            // any job is built or saved.
            Result<List<AssetManagementWindowsUpdateJobDTO>> result = await IoC.Get<IAssetManagementWindowsUpdateService>().GetWindowsUpdateJobByFilter(new WindowsUpdateJobFilter { DeviceI3D = SelectedInformation.Device.I3D });
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.BeimLadenVonWichtigenAbgleichdatenIstEinFehlerAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.FehlerAufgetreten, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Only the current update is queued, so each reboot counter below ends at either 0 or
            // 1.
            updatesToInstantInstall.Add(Update);

            if (Update.Update.InstallOptionsRebootBehavior == TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates.WindowsUpdateInstallationRebootBehavior.Required)
            {
                requireCounter++;                
            }
            if (Update.Update.InstallOptionsRebootBehavior == TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates.WindowsUpdateInstallationRebootBehavior.Possible)
            {
                canCounter++;
            }


            if (canCounter > 0)
            {
                if (canCounter > 1)
                {
                    message = LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_mehreren_ausgewählten_Updates_ist_ein_Neustart_optional_;
                }
                else
                {
                    message = LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_einem_ausgewählten_Update_ist_ein_Neustart_optional_;
                }
            }
            // Checked after the optional-reboot case, so a required reboot decides the message
            // when both could apply.
            if (requireCounter > 0)
            {
                if (requireCounter > 1)
                {
                    message = LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_mehreren_ausgewählten_Updates_ist_ein_Neustart_erforderlich_;
                }
                else
                {
                    message = LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_einem_ausgewählten_Update_ist_ein_Neustart_erforderlich_;
                }
            }

            if (!string.IsNullOrWhiteSpace(message))
            {
                // Asks whether to configure a reboot; the answer, and later the dialog result,
                // decide which of the branches below builds the jobs.
                var configureRestartAnswer = IoC.Get<IMessageManager>().Show(string.Format(LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall__0__1_Möchten_Sie_einen_Neustart_konfigurieren_, message, Environment.NewLine), LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Neustart_konfigurieren_, MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (configureRestartAnswer == MessageBoxResult.Yes)
                {
                    // Dialog für das Setzen der Neustart-Optionen anzeigen

                    SetRebootSettingsViewModel viewModel = IoC.Get<SetRebootSettingsViewModel>();
                    // Dialog window fixed at 360 by 275 that the user cannot resize.
                    WindowSettings settings = WindowSettings.WithSize(360, 275, 360, 275).NoResize();
                    bool? dialogResult = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: settings);

                    // Only an explicit true counts as confirmed; false or null falls through to
                    // the cancel branch.
                    if (dialogResult == true)
                    {

                        #region Ergebnisse für Sofortinstallation generieren

                        // Immediate reboot: each job's reboot flag follows the update's reboot
                        // behaviour, and no reboot time is set.
                        if (viewModel.InstantReboot == true)
                        {
                            // Neustart-Optionen

                            WindowsUpdateManagementSettingsModel model;

                            for (int i = 0; i < updatesToInstantInstall.Count; i++)
                            {
                                model = updatesToInstantInstall[i];

                                AssetManagementWindowsUpdateJobDTO job = new AssetManagementWindowsUpdateJobDTO
                                {
                                    DeviceI3D = SelectedInformation.Device.I3D,
                                    UpdateGUID = model.Update.UpdateGUID,
                                    RebootDateTime = null,
                                    JobState = UpdateInstallationJobStateEnum.Waiting,
                                    Info = string.Empty
                                };

                                // Any behaviour other than Never requests a reboot, so Required
                                // and Possible both set it; the scheduled branch below uses the
                                // same rule.
                                if (model.Update.InstallOptionsRebootBehavior != TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates.WindowsUpdateInstallationRebootBehavior.Never)
                                {
                                    job.Reboot = true;
                                }
                                else
                                {
                                    job.Reboot = false;
                                }

                                newUpdateJobs.Add(job);
                            }
                        }
                        else
                        {
                            // Neustart zum gewählten Zeitpunkt
                            WindowsUpdateManagementSettingsModel model;

                            for (int i = 0; i < updatesToInstantInstall.Count; i++)
                            {
                                model = updatesToInstantInstall[i];

                                AssetManagementWindowsUpdateJobDTO job = new AssetManagementWindowsUpdateJobDTO
                                {
                                    DeviceI3D = SelectedInformation.Device.I3D,
                                    UpdateGUID = model.Update.UpdateGUID,
                                    JobState = UpdateInstallationJobStateEnum.Waiting,
                                    Info = string.Empty
                                };

                                if (model.Update.InstallOptionsRebootBehavior != TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates.WindowsUpdateInstallationRebootBehavior.Never)
                                {
                                    job.Reboot = true;
                                    // The date chosen in the dialog is converted with
                                    // Convert.ToDateTime and used as the reboot time, only for
                                    // updates that reboot.
                                    job.RebootDateTime = Convert.ToDateTime(viewModel.SelectedDate);
                                }
                                else
                                {
                                    job.Reboot = false;
                                    job.RebootDateTime = null;
                                }
                                newUpdateJobs.Add(job);
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // After the reboot dialog is cancelled, the user decides whether to queue
                        // without a reboot; answering No ends the command with nothing saved.
                        MessageBoxResult withoutRestartAnswer = IoC.Get<IMessageManager>().Show(string.Format(LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Der_Konfigurationsvorgang_wurde_abgebrochen__0_Möchten_Sie_die_Updates_ohne_Neustart_zur_Installation_freigeben_, Environment.NewLine), LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Neustartkonfiguration_abgebrochen, MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (withoutRestartAnswer == MessageBoxResult.Yes)
                        {
                            // Neustarkonfigaktion wurde abgebrochen.
                            // Updates werden INSTANT ohne Neustart installiert.

                            WindowsUpdateManagementSettingsModel model;

                            for (int i = 0; i < updatesToInstantInstall.Count; i++)
                            {
                                model = updatesToInstantInstall[i];

                                AssetManagementWindowsUpdateJobDTO job = new AssetManagementWindowsUpdateJobDTO
                                {
                                    DeviceI3D = SelectedInformation.Device.I3D,
                                    UpdateGUID = model.Update.UpdateGUID,
                                    Reboot = false,
                                    RebootDateTime = null,
                                    JobState = UpdateInstallationJobStateEnum.Waiting,
                                    Info = string.Empty
                                };

                                newUpdateJobs.Add(job);
                            }
                        }
                        else return;
                    }
                }
                else
                {
                    // Alle Updates ohne Neustart installieren

                    WindowsUpdateManagementSettingsModel model;

                    // The user declined to configure a reboot, so every job is queued with Reboot
                    // false and no reboot time.
                    for (int i = 0; i < updatesToInstantInstall.Count; i++)
                    {
                        model = updatesToInstantInstall[i];

                        AssetManagementWindowsUpdateJobDTO job = new AssetManagementWindowsUpdateJobDTO
                        {
                            DeviceI3D = SelectedInformation.Device.I3D,
                            UpdateGUID = model.Update.UpdateGUID,
                            Reboot = false,
                            RebootDateTime = null,
                            JobState = UpdateInstallationJobStateEnum.Waiting,
                            Info = string.Empty
                        };

                        newUpdateJobs.Add(job);
                    }
                }
            }
            else
            {
                // Alle Updates ohne Neustart installieren

                WindowsUpdateManagementSettingsModel model;

                // Blank message: jobs are queued without a reboot and without any question to the
                // user.
                for (int i = 0; i < updatesToInstantInstall.Count; i++)
                {
                    model = updatesToInstantInstall[i];

                    AssetManagementWindowsUpdateJobDTO job = new AssetManagementWindowsUpdateJobDTO
                    {
                        DeviceI3D = SelectedInformation.Device.I3D,
                        UpdateGUID = model.Update.UpdateGUID,
                        Reboot = false,
                        RebootDateTime = null,
                        JobState = UpdateInstallationJobStateEnum.Waiting,
                        Info = string.Empty
                    };
                    newUpdateJobs.Add(job);
                }
            }

            // All built jobs are sent in one call; each is a new waiting job for the selected
            // device.
            Result<List<AssetManagementWindowsUpdateJobDTO>> resultJobs = await IoC.Get<IAssetManagementWindowsUpdateService>().SaveOrUpdateWindowsUpdateJobs(newUpdateJobs);
            if (resultJobs.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(String.Format(LocalizedStrings.BeimSpeichernIstFolgenderFehlerAufgetreten01, Environment.NewLine, resultJobs.Message), LocalizedStrings.FehlerAufgetreten, MessageBoxButton.OK, MessageBoxImage.Hand);
                // On failure nothing else changes: neither Update nor the selected row is touched.
                return;
            }

            IoC.Get<IMessageManager>().Show(LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_DasUpdateIstZuSofortigenInstallationAusgestelltWorden, LocalizedStrings.EventLogEntryTypeConverter_Convert_Information, MessageBoxButton.OK, MessageBoxImage.Asterisk);

            // Takes the state of the saved job for this update from the service result, or null
            // when the result holds no matching job.
            Update.InstallationStatus = resultJobs.Data.FirstOrDefault(x => x.UpdateGUID == Update.Update.UpdateGUID)?.JobState;
            // Marks the row locally without reloading the list; with SetToInstall, CanSet now
            // returns false for this row.
            SelectedInformation.InstallationInformation = Tree.InstallationInformationenum.SetToInstall;
            #endregion
        }
        #endregion
    }
}
