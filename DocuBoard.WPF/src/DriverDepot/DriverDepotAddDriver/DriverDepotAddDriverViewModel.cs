/*
 * Backs the add-driver dialog. It holds a new driver record that the view edits and embeds a
 * version editor with its own add button hidden. It also starts loading driver categories in the
 * background when it is constructed. The save command only closes the screen with a true result
 * and persists nothing itself, so the entered data stays in NewDriver and in the embedded version
 * view model. Saving is enabled once a name is set and the embedded editor's save command could
 * run.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotAddDriverVersion;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotAddDriver
{
    public sealed class DriverDepotAddDriverViewModel : Screen
    {
        /// <summary>
        /// Category preselected by the caller; when it is set, it takes precedence over the first
        /// loaded category in LoadDriverCategories.
        /// </summary>
        private readonly int? _deviceCategoryI3D;
        private Dictionary<int, AssetManagementDriverDepotDriverCategoryDTO> _driverCategories;
        private IDriverDepotService _driverDepotService;
        private IMessageManager _messageManager;
        private bool _isLoadingCategories;

        /// <summary>
        /// typName, deviceModelI3D and the OS list are only passed on to the embedded version
        /// editor; this class uses only deviceCategoryI3D.
        /// </summary>
        public DriverDepotAddDriverViewModel(string typName, int? deviceModelI3D = null, List<AssetManagementOSDTO> assetManagementDeviceOs = null, int? deviceCategoryI3D = null)
        {
            _deviceCategoryI3D = deviceCategoryI3D;
            DisplayName = LocalizedStrings.DriverDepotAddDriverViewModel_DriverDepotAddDriverViewModel_TreiberAnlegen;
            NewDriver = new AssetManagementDriverDepotDriverDTO();
            _driverDepotService = IoC.Get<IDriverDepotService>();
            _messageManager = IoC.Get<IMessageManager>();
            SaveNewDriverCommand = new DelegateCommand(SaveNewDriver, CanSaveNewDriver);
            AddDriverVersionViewModel = new DriverDepotAddDriverVersionViewModel(typName, deviceModelI3D,assetManagementDeviceOs);
            AddDriverVersionViewModel.ShowAddButton = false;
            // Forget discards the task, so the constructor returns before categories arrive; until
            // the load ends, DriverCategories is null and IsLoadingCategories is true.
            LoadDriverCategories().Forget();
        }

        public Dictionary<int, AssetManagementDriverDepotDriverCategoryDTO> DriverCategories
        {
            get => _driverCategories;
            private set
            {
                _driverCategories = value;
                NotifyOfPropertyChange(() => DriverCategories);
            }
        }

        public bool IsLoadingCategories
        {
            get => _isLoadingCategories;
            set
            {
                _isLoadingCategories = value;
                NotifyOfPropertyChange(() => IsLoadingCategories);
            }
        }

        public DriverDepotAddDriverVersionViewModel AddDriverVersionViewModel { get; private set; }

        public ICommand SaveNewDriverCommand { get; private set; }

        public AssetManagementDriverDepotDriverDTO NewDriver { get; private set; }

        private async Task LoadDriverCategories()
        {
            IsLoadingCategories = true;
            var result = await _driverDepotService.GetDriverDepotDriverCategoriesByFilter(new DriverDepotDriverCategoryFilter());
            // On error the busy flag is cleared before the message box is shown, and neither
            // CategoryI3D nor DriverCategories is set.
            if (result.IsError)
            {
                IsLoadingCategories = false;
                _messageManager.ShowError(string.Format(LocalizedStrings.PlanGridViewModel_LoadVirtualObjectCategories_EsIstFolgenderFehlerBeimLadenDerKategorienAufgetreten01, Environment.NewLine, result.Message), DisplayName, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The preselection order is the caller's category, then the first loaded category's
            // I3D, then 0 when there is no data. Example: with no caller value and categories with
            // I3D 7 and 9, the result is 7.
            NewDriver.CategoryI3D = _deviceCategoryI3D ?? result.Data?.FirstOrDefault()?.I3D ?? 0;
            // NewDriver is still the same instance, so the change is raised explicitly to make
            // bindings reread CategoryI3D.
            NotifyOfPropertyChange(() => NewDriver);
            // Keyed by I3D; ToDictionary throws on duplicate keys, and null Data leaves
            // DriverCategories null.
            DriverCategories = result.Data?.ToDictionary(x => x.I3D, x => x);
            IsLoadingCategories = false;
        }

        private void SaveNewDriver()
        {
            // Closes the screen with a true result; no data is sent anywhere here.
            TryCloseAsync(true);
        }

        /// <summary>
        /// Rejects a missing driver or a blank or whitespace-only name, then defers to the embedded
        /// version editor's save predicate, so its input rules also gate this dialog.
        /// </summary>
        private bool CanSaveNewDriver()
        {
            if (NewDriver == null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(NewDriver.Name))
            {
                return false;
            }

            if (!AddDriverVersionViewModel.SaveNewDriverVersionCommand.CanExecute(null))
            {
                return false;
            }

            return true;
        }
    }
}
