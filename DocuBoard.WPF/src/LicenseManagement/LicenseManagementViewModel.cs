/*
 * Drives a dialog that adds or edits one custom license item under a category for a customer,
 * together with the custom property values shown in the child grid. Initialize must run first: it
 * stores the customer, category and optional item, sets the title and has the active grid load
 * properties from the category for a new item or from the item when editing. Save stores the item,
 * then saves the grid's values as license properties for it, and closes the dialog only when both
 * calls succeed.
 */
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using DocuBoard.BL.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.CustomDeviceGrid;
using Zenvirix.MVVM.Util.Interfaces;
using LocalizedStrings = DocuBoard.WPF.Resources.LocalizedStrings;

namespace DocuBoard.WPF.Views.LicenseManagement
{
    public class LicenseManagementViewModel : Conductor<CustomDeviceGridViewModel>
    {
        private readonly ILicensemanagerService _licenseService;
        private LicenseCustomerCategoryDTO _customCategory;
        private int _customerI3D;

        private LicenseCustomItemDTO _customItem;
        private string _myName;

        public LicenseManagementViewModel(ILicensemanagerService licenseService)
        {
            _licenseService = licenseService;
            // The grid is activated in the constructor, so ActiveItem is already set when
            // Initialize and Save use it.
            ActivateItemAsync(IoC.Get<CustomDeviceGridViewModel>());
        }

        public string MyName
        {
            get { return _myName; }
            set
            {
                // CanSave depends on MyName, so it is re-announced only when the name actually
                // changes, which refreshes the Save action's enabled state.
                if (Set(ref _myName, value))
                    NotifyOfPropertyChange(() => CanSave);
            }
        }

        public bool CanSave
        {
            // A name of only spaces, such as "  ", counts as empty and keeps Save disabled.
            get { return !string.IsNullOrWhiteSpace(MyName); }
        }

        public Task<Result> Initialize(int customerI3D, LicenseCustomerCategoryDTO customCategory,
            LicenseCustomItemDTO customItem = null)
        {
            _customCategory = customCategory;
            _customItem = customItem;
            _customerI3D = customerI3D;

            DisplayName = _customItem != null ? LocalizedStrings.Bearbeiten : LocalizedStrings.Hinzufügen;

            if (customItem != null) MyName = customItem.Name;

            return _customItem == null ? ActiveItem.LoadProperties(_customCategory) : ActiveItem.LoadProperties(_customItem);
        }

        public async Task Save()
        {
            // A new item is built only while none exists; after a successful save result.Data
            // replaces it, so a second Save updates that stored item instead of adding another.
            if (_customItem == null)
                _customItem = new LicenseCustomItemDTO
                {
                    LicenseCustomCategoryI3D = _customCategory.I3D,
                    CustomerI3D = _customerI3D,
                    IsActive = true
                };
            _customItem.Name = MyName;

            var messsageManager = IoC.Get<IMessageManager>();

            var result = await _licenseService.SaveLicenseItem(_customItem);

            if (result.IsError)
            {
                messsageManager.Show(result.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            _customItem = result.Data;

            // Values are taken for the item returned by the service, whose I3D becomes the
            // ObjectI3D below.
            var value = ActiveItem.GetPropertyValues(result.Data);

            var dataService = new ModuleCustomPropertyService();
            var resultSaveValue = await dataService.SaveCustomPropertyValues(new SaveCustomPropertyValuesRequest
            {
                ObjectKind = BradefenObjectKindNumeric.License,
                ObjectI3D = result.Data.I3D,
                PropertyValues = value
            });

            // If this fails, the item itself is already stored and the dialog stays open.
            if (resultSaveValue.IsError)
            {
                messsageManager.Show(resultSaveValue.Message, LocalizedStrings.MonApplicationCheckEditView_Fehler,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            await TryCloseAsync(true);
        }

        public void Abort()
        {
            TryCloseAsync(true);
        }
    }
}
