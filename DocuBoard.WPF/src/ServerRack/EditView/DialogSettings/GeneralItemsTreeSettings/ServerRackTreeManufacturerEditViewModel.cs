/*
 * Edits a manufacturer in the rack tree. The constructor keeps the category id and copies an
 * existing manufacturer's name. The apply command, enabled only for a non-blank name, writes the
 * name and category id back and closes with true; cancel closes with false without touching the
 * manufacturer.
 */
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.GeneralItemsTreeSettings
{
    public class ServerRackTreeManufacturerEditViewModel : Screen
    {
        private ServerRackTreeManufacturerDTO _manufacturer;

        private int _categoryId;

        private string _name;

        public override string DisplayName
        {
            get => LocalizedStrings.VendorWarrantyCheckOutputResultDetailsView_Hersteller;

            set
            {
            }
        }

        public ServerRackTreeManufacturerDTO Manufacturer
        {
            get => _manufacturer;
            set => Set(ref _manufacturer, value);
        }

        public int CategoryId
        {
            get => _categoryId;
            set => Set(ref _categoryId, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public ICommand ApplySettingsCommand { get; }
        public ICommand CancelSettingsCommand { get; }

        /// <summary>
        /// categoryId is stored in every case. A null manufacturer means a new empty DTO with Name
        /// left null, so apply starts disabled.
        /// </summary>
        public ServerRackTreeManufacturerEditViewModel(int categoryId, ServerRackTreeManufacturerDTO manufacturer = null)
        {
            CategoryId = categoryId;

            if (manufacturer == null)
            {
                Manufacturer = new ServerRackTreeManufacturerDTO();
            }
            else
            {
                Manufacturer = manufacturer;
                Name = Manufacturer.Name;
            }

            ApplySettingsCommand = new DelegateCommand(ApplySettings, CanApply);
            CancelSettingsCommand = new DelegateCommand(CancelSettings);
        }

        private bool CanApply()
        {
            return !string.IsNullOrWhiteSpace(Name);
        }

        private void ApplySettings()
        {
            Manufacturer.Name = Name;
            // The category id from the constructor is written even for an existing manufacturer,
            // so after apply it sits under that category.
            Manufacturer.CategoryI3D = CategoryId;

            TryCloseAsync(true);
        }

        private void CancelSettings()
        {
            TryCloseAsync(false);
        }
    }
}
