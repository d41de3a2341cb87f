/*
 * A Caliburn.Micro screen for a dialog that asks whether a dropped rack template should be used as
 * it is or linked to an existing device or SNMP asset of the customer. InitializeAsync stores the
 * customer id and the dragged template, fills DropBoxList from two IoC-resolved services with
 * entries sorted by name, and preselects the first entry. Apply sets Result to true and Cancel
 * leaves it unchanged. Both raise CloseWindowEvent and leave closing the window to whoever handles
 * it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.ServerRack.EditView.Tree;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DevExpress.Mvvm;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.DragDropDialogs
{
    public partial class TemplateDropDialogViewModel : Screen
    {
        #region Events

        /// <summary>
        /// Raised by both apply and cancel; the view model never closes a window itself.
        /// </summary>
        public event System.EventHandler CloseWindowEvent;

        #endregion

        #region Public Property

        public DeviceDropListItemModel SelectedItem
        {
            get => _selectedItem;
            set => Set(ref _selectedItem, value);
        }

        public List<DeviceDropListItemModel> DropBoxList
        {
            get => _dropBoxList;
            set => Set(ref _dropBoxList, value);
        }

        public bool TemplateIsChecked
        {
            get => _templateIsChecked;
            set => Set(ref _templateIsChecked, value);
        }

        public bool DeviceIsChecked
        {
            get => _deviceIsChecked;
            set => Set(ref _deviceIsChecked, value);
        }

        public int CustomerId
        {
            get => _customerId;
            set => Set(ref _customerId, value);
        }

        /// <summary>
        /// Set to true only by ApplyDialog and never reset to false here; it defaults to false.
        /// </summary>
        public bool Result { get; set; }

        #endregion

        #region Private Variables

        private DeviceDropListItemModel _selectedItem;

        private List<DeviceDropListItemModel> _dropBoxList;

        private bool _deviceIsChecked;

        private int _customerId;

        private bool _templateIsChecked;

        private bool _hasDeviceId;

        private bool _hasSnmpId;

        #endregion

        #region Public Properties

        /// <summary>
        /// Raises change notification only when the value actually changes.
        /// </summary>
        public bool HasDeviceId
        {
            get => _hasDeviceId;
            set
            {
                if (value == _hasDeviceId)
                {
                    return;
                }

                _hasDeviceId = value;

                NotifyOfPropertyChange(() => HasDeviceId);
            }
        }

        public bool HasSnmpId
        {
            get => _hasSnmpId;
            set
            {
                if (value == _hasSnmpId)
                {
                    return;
                }

                _hasSnmpId = value;

                NotifyOfPropertyChange(() => HasSnmpId);
            }
        }

        public ServerRackTemplateTreeItemViewModel DragDropItem { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Starts with an empty placeholder selection and an empty list, with the template option
        /// checked.
        /// </summary>
        public TemplateDropDialogViewModel()
        {
            SelectedItem = new DeviceDropListItemModel();
            DropBoxList = new List<DeviceDropListItemModel>();

            TemplateIsChecked = true;

            // Apply is gated by CanApply; cancel has no condition.
            ApplyDialogCommand = new DelegateCommand(ApplyDialog, CanApply);
            CancelDialogCommand = new DelegateCommand(CancelDialog);
        }

        #endregion

        #region Overrides

        public override string DisplayName
        {
            get => LocalizedStrings.TemplateDropDialogViewModel_DisplayName_MöchtenSieDieVorlageOderEinVorhandenesGerätNutzen;
            // The empty setter ignores assignments, so the title always stays the localized
            // question.
            set { }
        }

        #endregion

        #region Commands

        public ICommand ApplyDialogCommand { get; }
        public ICommand CancelDialogCommand { get; }

        #endregion

        #region Public Metods

        /// <summary>
        /// Must be awaited before the list is used, because LoadDropBox reads CustomerId, which is
        /// set here.
        /// </summary>
        public async Task InitializeAsync(int customerId, ServerRackTemplateTreeItemViewModel dragDropItem)
        {
            CustomerId = customerId;
            DragDropItem = dragDropItem;

            await LoadDropBox();
        }

        #endregion

        #region Private Metods

        private async Task LoadDropBox()
        {
            // Clearing first keeps a repeated load from duplicating entries.
            DropBoxList.Clear();

            var deviceResult = await IoC.Get<IAssetManagementServerService>().GetAllActiveAssetManagementDevicesFromCustomer(new AssetManagementDeviceShortFilter { CustomerI3D = CustomerId });

            var devices = deviceResult.Data;

            // Keeps only devices whose class equals DrawingObjectServer; the two power
            // exclusions only matter if those values can equal it.
            foreach (var device in devices.EmptyIfNull().Where(f => f.DeviceClass == DrawingObjectServer && f.DeviceClass != DrawingObjectPowerOutlet && f.DeviceClass != DrawingObjectPowerConnector))
            {
                // Prefers the short name and falls back to the long name when the short name is
                // null, empty or whitespace.
                var name = !string.IsNullOrWhiteSpace(device.ShortName) ? device.ShortName : device.LongName;

                // The two flags are set the opposite way to the SNMP entries below, and the device
                // record is carried with the entry.
                var deviceDropListItemModel = new DeviceDropListItemModel(name, true, false, device);

                // Device and SNMP entries share one list and go through AddSorted with the same
                // Name key.
                DropBoxList.AddSorted(deviceDropListItemModel, f => f.Name);
            }

            // The SNMP query is filtered to this single customer id.
            var assetResult = await IoC.Get<IAssetManagementSnmpService>().GetAllAssetManagementSnmpDetailByFilter(new GetAllAssetManagementSNMPDetailByCustomerRequest
            {
                Filter = new AssetManagementSNMPDetailFilter { CustomerI3Ds = ((int?)CustomerId).ObjectToList() },
                LoadInfo = new AssetManagementSNMPDetailLoadInfo()
            });

            foreach (var asset in assetResult.Data)
            {
                // Prefers the custom device name and falls back to the plain device name when the
                // custom one is null, empty or whitespace.
                var name = !string.IsNullOrWhiteSpace(asset.CustomDeviceName) ? asset.CustomDeviceName : asset.DeviceName;

                var deviceDropListItemModel = new DeviceDropListItemModel(name, false, true, snmp: asset);

                DropBoxList.AddSorted(deviceDropListItemModel, f => f.Name);
            }

            // Replaces the placeholder selection with the first entry, or with null when neither
            // source returned anything.
            SelectedItem = DropBoxList.FirstOrDefault();
        }

        /// <summary>
        /// Apply is blocked only when the device option is chosen with no selected item; with the
        /// template option it is always allowed.
        /// </summary>
        private bool CanApply()
        {
            var canApply = true;

            if (DeviceIsChecked && SelectedItem == null)
            {
                canApply = false;
            }

            return canApply;
        }

        private void ApplyDialog()
        {
            Result = true;

            CloseWindowEvent?.Invoke(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Leaves Result as it is, false unless apply ran earlier.
        /// </summary>
        private void CancelDialog()
        {
            CloseWindowEvent?.Invoke(this, System.EventArgs.Empty);
        }

        #endregion
    }
}
