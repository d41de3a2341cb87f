/*
 * Wraps one custom property record of a license custom category as a bindable Caliburn.Micro
 * object. The constructor copies the transfer object's fields into properties, fixes the object
 * kind and takes a read-only flag. Every setter goes through Set, so bound views are told of
 * changes.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Customization;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using DocuBoard.WPF;
using System.ComponentModel;

namespace DocuBoard.WPF.Views.Settings.LicenseManagement
{
    public class LicenseCustomCategoryPropertyViewModel : PropertyChangedBase
    {
        private string _category;
        private CustomizationDataTypes _dataType;
        private int _i3D;
        private bool _isReadOnly;
        private bool _isVisible;
        private int? _licenseCustomCategoryI3D;
        private string _name;
        private BradefenObjectKindNumeric _objectKind;
        private int? _sortOrder;

        /// <summary>
        /// The fields are copied once, and later changes to the DTO do not reach this object.
        /// isReadOnly defaults to true, so a caller must pass false to get an editable entry.
        /// </summary>
        public LicenseCustomCategoryPropertyViewModel(ModuleCustomPropertyDTO dto, bool isReadOnly = true)
        {
            I3D = dto.I3D;
            Name = dto.Name;
            DataType = dto.DataType;
            Category = dto.Category;
            // The DTO's ObjectI3D becomes the owning category's id here.
            LicenseCustomCategoryI3D = dto.ObjectI3D;
            // The object kind is always set to LicenseCustomItems, whatever the DTO holds.
            ObjectKind = Bradefen.Interfaces.BradefenObjectKindNumeric.LicenseCustomItems;
            IsVisible = dto.IsVisible;
            SortOrder = dto.SortOrder;
            IsReadOnly = isReadOnly;
        }

        public int I3D
        {
            get { return _i3D; }
            set
            {
                // Set assigns the field and raises PropertyChanged only when the value differs.
                // Every setter below follows this pattern.
                Set(ref _i3D, value);
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                Set(ref _name, value);
            }
        }

        public CustomizationDataTypes DataType
        {
            get { return _dataType; }
            set
            {
                Set(ref _dataType, value);
            }
        }

        public string Category
        {
            get { return _category; }
            set
            {
                Set(ref _category, value);
            }
        }

        public int? LicenseCustomCategoryI3D
        {
            get { return _licenseCustomCategoryI3D; }
            set
            {
                Set(ref _licenseCustomCategoryI3D, value);
            }
        }

        public BradefenObjectKindNumeric ObjectKind
        {
            get { return _objectKind; }
            set
            {
                Set(ref _objectKind, value);
            }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                Set(ref _isVisible, value);
            }
        }

        /// <summary>
        /// This is nullable, so an entry may have no sort position at all.
        /// </summary>
        public int? SortOrder
        {
            get { return _sortOrder; }
            set
            {
                Set(ref _sortOrder, value);
            }
        }
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                Set(ref _isReadOnly, value);
            }
        }
    }
}
