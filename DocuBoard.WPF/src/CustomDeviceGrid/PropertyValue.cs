/*
 * Wraps one custom property definition and its optional stored value as a single editable Value,
 * typed by the property's CustomizationDataTypes. The constructor copies the matching typed field
 * of the stored value DTO into Value, or a default when there is none. CreateValue reverses this,
 * casting Value back into the matching field of a new value DTO. The new DTO carries the stored
 * value's I3D, or 0 when none was given. Values therefore go from DTO to the grid editor and back,
 * and Value must keep the runtime type that its case expects.
 */
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Customization;
using DocuBoard.WPF.Views.Settings.LicenseManagement;
using System;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.CustomDeviceGrid
{
    public class PropertyValue
    {
        /// <summary>
        /// Null means the property has no stored value yet.
        /// </summary>
        private readonly ModuleCustomPropertyValueDTO _value;

        public PropertyValue(ModuleCustomPropertyDTO property, ModuleCustomPropertyValueDTO value = null)
        {
            Property = property;
            _value = value;

            // A null, empty or whitespace category falls back to a localized label.
            Category = string.IsNullOrWhiteSpace(property.Category) ? DocuBoard.WPF.Resources.LocalizedStrings.PropertyValue_PropertyValue_Anderes : property.Category;
            Type = property.DataType;
            Name = property.Name;
            I3D = property.I3D;

            // Defaults without a stored value: 0 for Integer and Decimal, the current time at
            // construction for Date, false for Boolean, null for Image, and an empty string for
            // the three text types.
            switch (Type)
            {
                case CustomizationDataTypes.Integer:
                    Value = _value != null ? _value.ValueInteger : 0;
                    break;
                case CustomizationDataTypes.Decimal:
                    Value = _value != null ? _value.ValueDecimal : 0;
                    break;
                case CustomizationDataTypes.Date:
                    Value = _value != null ? _value.ValueDateTime : DateTime.Now;
                    break;
                case CustomizationDataTypes.String:
                    Value = _value != null ? _value.ValueString : string.Empty;
                    break;
                case CustomizationDataTypes.Boolean:
                    Value = _value != null ? _value.ValueBoolean : false;
                    break;
                case CustomizationDataTypes.Image:
                    // Image values are kept as the stored byte array, matching the byte[] cast in
                    // CreateValue.
                    Value = _value?.ValueImage;
                    break;
                case CustomizationDataTypes.Text:
                    Value = _value != null ? _value.ValueText : string.Empty;
                    break;
                case CustomizationDataTypes.EncryptedString:
                    Value = _value != null ? _value.ValueEncryptedString : string.Empty;
                    break;
                default:
                    // A data type outside the eight handled cases throws, so such a property
                    // cannot be wrapped.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Editors write into this object, and CreateValue unboxes it by exact type: an Integer
        /// property needs a boxed int, so a long or decimal placed here would throw
        /// InvalidCastException when saving.
        /// </summary>
        public object Value { get; set; }
        public ModuleCustomPropertyDTO Property { get; }
        public string Category { get; private set; }
        public CustomizationDataTypes Type { get; }
        public string Name { get; private set; }
        public int I3D { get; set; }

        public ModuleCustomPropertyValueDTO CreateValue(AssetManagementCustomInventoryDTO inventory)
        {
            // Reuses the stored value's I3D when one exists and otherwise uses 0, and always links
            // the DTO to its property through Property.I3D.
            var valueDto = new ModuleCustomPropertyValueDTO
            {
                I3D = _value?.I3D ?? 0,
                ModuleCustomPropertyI3D = Property.I3D
            };

            switch (Type)
            {
                case CustomizationDataTypes.Integer:
                    // Unboxing requires the exact type, and a null Value throws here for Integer,
                    // Decimal, Date and Boolean.
                    valueDto.ValueInteger = (int)Value;
                    break;
                case CustomizationDataTypes.Decimal:
                    valueDto.ValueDecimal = (decimal)Value;
                    break;
                case CustomizationDataTypes.Date:
                    valueDto.ValueDateTime = (DateTime)Value;
                    break;
                case CustomizationDataTypes.String:
                    valueDto.ValueString = (string)Value;
                    break;
                case CustomizationDataTypes.Boolean:
                    valueDto.ValueBoolean = (bool)Value;
                    break;
                case CustomizationDataTypes.Image:
                    // A null image passes through the cast unchanged.
                    valueDto.ValueImage = (byte[])Value;
                    break;
                case CustomizationDataTypes.Text:
                    valueDto.ValueText = (string)Value;
                    break;
                case CustomizationDataTypes.EncryptedString:
                    valueDto.ValueEncryptedString = (string)Value;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return valueDto;
        }

        /// <summary>
        /// Builds the DTO with the same I3D rules and the same type-by-type casts as the overload
        /// above.
        /// </summary>
        public ModuleCustomPropertyValueDTO CreateValue(LicenseCustomItemViewModel item)
        {
            var valueDto = new ModuleCustomPropertyValueDTO
            {
                I3D = _value?.I3D ?? 0,
                ModuleCustomPropertyI3D = Property.I3D
            };

            switch (Type)
            {
                case CustomizationDataTypes.Integer:
                    valueDto.ValueInteger = (int)Value;
                    break;
                case CustomizationDataTypes.Decimal:
                    valueDto.ValueDecimal = (decimal)Value;
                    break;
                case CustomizationDataTypes.Date:
                    valueDto.ValueDateTime = (DateTime)Value;
                    break;
                case CustomizationDataTypes.String:
                    valueDto.ValueString = (string)Value;
                    break;
                case CustomizationDataTypes.Boolean:
                    valueDto.ValueBoolean = (bool)Value;
                    break;
                case CustomizationDataTypes.Image:
                    valueDto.ValueImage = (byte[])Value;
                    break;
                case CustomizationDataTypes.Text:
                    valueDto.ValueText = (string)Value;
                    break;
                case CustomizationDataTypes.EncryptedString:
                    valueDto.ValueEncryptedString = (string)Value;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return valueDto;
        }
    }
}
