/*
 * Holds the edit state of one custom property value: its definition, the stored value if there is
 * one, and an untyped Value that the grid editors bind to. The constructor unpacks the stored
 * value from the DTO field that matches the property's data type, or uses a type-specific default
 * for a new value. CreateValue performs the reverse mapping into a new DTO for saving. Edits set
 * HasChanges, which reports to the owning LicenseManagementViewModel so its aggregate flag
 * follows.
 */
using System;
using System.Windows.Media.Imaging;
using Bradefen.Controls.Helper;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Interfaces.Administration.Customization;
using DevExpress.Mvvm;

namespace Bradefen.Controls.LicenseManagement.ViewModels
{
    public class PropertyValueViewModel : ViewModelBase
    {
        private readonly ModuleCustomPropertyValueDTO _value;
        private readonly LicenseManagementViewModel _parent;
        private object _objectValue;
        private bool _hasChanges;

        public object Value
        {
            get { return _objectValue; }
            set
            {
                SetProperty(ref _objectValue, value, () => Value);
                // Every assignment counts as a change, including the one the constructor makes,
                // which is why the constructor resets the flag at its end.
                HasChanges = true;
            }
        }

        public bool HasChanges
        {
            get { return _hasChanges; }
            set
            {
                SetProperty(ref _hasChanges, value, () => HasChanges);
                _parent?.SetValuesHasChanges();
            }
        }

        public ModuleCustomPropertyDTO Property { get; }

        public string Category { get; }

        public CustomizationDataTypes Type { get; }

        public string Name { get; }

        public int I3D { get; set; }

        public PropertyValueViewModel(ModuleCustomPropertyDTO property, ModuleCustomPropertyValueDTO value = null,
            LicenseManagementViewModel parent = null)
        {
            _parent = parent;
            Property = property;
            _value = value;

            // Properties without a category are grouped under a fixed fallback label.
            Category = string.IsNullOrWhiteSpace(property.Category) ? "Anderes" : property.Category;
            Type = property.DataType;
            Name = property.Name;

            // Zero marks a value that has no stored record.
            I3D = (int?)value?.I3D ?? 0;

            // Defaults when there is no stored value: 0 for Integer, 0m for Decimal, null for
            // DateTime and Image, false for Boolean, and an empty string for the three text types.
            // The boxed type set here is the one CreateValue casts back to.
            switch (Type)
            {
                case CustomizationDataTypes.Integer:
                    Value = _value != null ? _value.ValueInteger : 0;
                    break;
                case CustomizationDataTypes.Decimal:
                    Value = _value != null ? _value.ValueDecimal : 0m;
                    break;
                case CustomizationDataTypes.DateTime:
                    Value = _value?.ValueDateTime;
                    break;
                case CustomizationDataTypes.String:
                    Value = _value != null ? _value.ValueString : string.Empty;
                    break;
                case CustomizationDataTypes.Boolean:
                    Value = _value != null ? _value.ValueBoolean : false;
                    break;
                case CustomizationDataTypes.Image:
                    // Stored bytes become an image through ImageHelper; CreateValue converts the
                    // image back with ImageHelper.ImageToByte.
                    Value = _value != null ? ImageHelper.ToImage(_value.ValueImage) : null;
                    break;
                case CustomizationDataTypes.Text:
                    Value = _value != null ? _value.ValueText : string.Empty;
                    break;
                case CustomizationDataTypes.EncryptedString:
                    Value = _value != null ? _value.ValueEncryptedString : string.Empty;
                    break;
                default:
                    // A data type without a case stops construction with
                    // ArgumentOutOfRangeException.
                    throw new ArgumentOutOfRangeException();
            }

            HasChanges = false;
        }

        /// <summary>
        /// Builds the DTO that SaveLicense sends. It keeps the stored record's I3D, or 0 for a new
        /// value, links the DTO to the property by ModuleCustomPropertyI3D, and fills only the
        /// field that matches Type.
        /// </summary>
        public ModuleCustomPropertyValueDTO CreateValue()
        {
            var value = new ModuleCustomPropertyValueDTO()
            {
                I3D = (int?)_value?.I3D ?? 0,
                ModuleCustomPropertyI3D = Property.I3D,
            };

            // The casts expect the boxed type the editor left in Value; for example, a boxed
            // decimal in an Integer property throws InvalidCastException.
            switch (Type)
            {
                case CustomizationDataTypes.Integer:
                    value.ValueInteger = (int)Value;
                    break;
                case CustomizationDataTypes.Decimal:
                    value.ValueDecimal = (decimal)Value;
                    break;
                case CustomizationDataTypes.DateTime:
                    value.ValueDateTime = (DateTime?)Value;
                    break;
                case CustomizationDataTypes.String:
                    value.ValueString = (string)Value;
                    break;
                case CustomizationDataTypes.Boolean:
                    value.ValueBoolean = (bool)Value;
                    break;
                case CustomizationDataTypes.Image:
                    // Value must be a BitmapImage here; any other image type fails the cast.
                    value.ValueImage =
                        ImageHelper.ImageToByte((BitmapImage)Value);
                    break;
                case CustomizationDataTypes.Text:
                    value.ValueText = (string)Value;
                    break;
                case CustomizationDataTypes.EncryptedString:
                    value.ValueEncryptedString = (string)Value;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return value;
        }
    }
}
