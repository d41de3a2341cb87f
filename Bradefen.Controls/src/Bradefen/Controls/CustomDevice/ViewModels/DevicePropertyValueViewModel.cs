/*
 * Wraps one custom property definition and its optional stored value as a single editable row. The
 * constructor unpacks the stored field that matches the definition's DataType into the untyped
 * Value, and CreateValue packs Value back into a new value DTO for saving. Any edit of Value sets
 * HasChanges, and every change of HasChanges asks the parent, when one was given, to recompute its
 * aggregate flag.
 */
using System;
using Bradefen.Controls.Helper;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Interfaces.Administration.Customization;
using DevExpress.Mvvm;

namespace Bradefen.Controls.CustomDevice.ViewModels
{
    public class DevicePropertyValueViewModel : ViewModelBase
    {
        /// <summary>
        /// The stored value this row was built from, or null for a new row; CreateValue takes its
        /// I3D, so a new row sends 0.
        /// </summary>
        private readonly ModuleCustomPropertyValueDTO _value;
        private readonly CustomDeviceViewModel _parent;
        private object _objectValue;
        private bool _hasChanges;

        public ModuleCustomPropertyDTO Property { get; }
        public object Value
        {
            get => _objectValue;
            set
            {
                // Any assignment, including the first one in the constructor, marks the row
                // changed.
                SetProperty(ref _objectValue, value, nameof(Value));
                HasChanges = true;
            }
        }
        public bool HasChanges
        {
            get => _hasChanges;
            set
            {
                SetProperty(ref _hasChanges, value, nameof(HasChanges));
                // Keeps the parent's HasValuesChanges in step; a row built without a parent only
                // updates itself.
                _parent?.SetValuesHasChanges();
            }
        }
        public string Category { get;}
        public CustomizationDataTypes Type { get;}
        public string Name { get; }
        public int I3D { get; set; }

        public DevicePropertyValueViewModel(ModuleCustomPropertyDTO property, ModuleCustomPropertyValueDTO value = null, CustomDeviceViewModel parent = null)
        {
            _parent = parent;
            Property = property;
            _value = value;
            // A blank or whitespace category falls back to the fixed label "Anderes".
            Category = string.IsNullOrWhiteSpace(property.Category) ? "Anderes" : property.Category;
            Type = property.DataType;
            Name = property.Name;
            I3D = value?.I3D ?? 0;

            // Without a stored value each type gets a default: 0 for numbers, an empty string for
            // text types, false for Boolean, and null for date and image.
            switch (Type)
            {
                case CustomizationDataTypes.Integer:
                    Value = _value != null ? _value.ValueInteger : 0;
                    break;
                case CustomizationDataTypes.Decimal:
                    Value = _value != null ? _value.ValueDecimal : 0;
                    break;
                case CustomizationDataTypes.Datetime:
                    Value = _value?.ValueDateTime;
                    break;
                case CustomizationDataTypes.String:
                    Value = _value != null ? _value.ValueString : string.Empty;
                    break;
                case CustomizationDataTypes.Boolean:
                    Value = _value != null ? _value.ValueBoolean : false;
                    break;
                case CustomizationDataTypes.Image:
                    Value = _value != null ? ImageHelper.ToImage(_value.ValueImage) : null;
                    break;
                case CustomizationDataTypes.Memo:
                    Value = _value != null ? _value.ValueText : string.Empty;
                    break;
                case CustomizationDataTypes.SecretText:
                    Value = _value != null ? _value.ValueEncryptedString : string.Empty;
                    break;
                default:
                    // A DataType outside the listed cases makes construction fail.
                    throw new ArgumentOutOfRangeException();
            }

            // Resets the flag that the Value assignment above has just set, so a freshly loaded
            // row does not count as edited; this also calls the parent once more.
            HasChanges = false;

        }

        /// <summary>
        /// The casts unbox Value, so it must hold exactly the boxed type its case expects, for
        /// example a boxed int for Integer; any other type throws InvalidCastException, and Image
        /// rows must hold a BitmapImage or null. The id comes from the stored DTO, not from the
        /// settable I3D property.
        /// </summary>
        public ModuleCustomPropertyValueDTO CreateValue()
        {
            var value = new ModuleCustomPropertyValueDTO
            {
                I3D = _value?.I3D ?? 0,
                ModuleCustomPropertyI3D = Property.I3D,
            };

            switch (Type)
            {
                case CustomizationDataTypes.Integer:
                    value.ValueInteger = (int)Value;
                    break;
                case CustomizationDataTypes.Decimal:
                    value.ValueDecimal = (Decimal)Value;
                    break;
                case CustomizationDataTypes.Datetime:
                    value.ValueDateTime = (DateTime?) Value;
                    break;
                case CustomizationDataTypes.String:
                    value.ValueString = (string)Value;
                    break;
                case CustomizationDataTypes.Boolean:
                    value.ValueBoolean = (bool)Value;
                    break;
                case CustomizationDataTypes.Image:
                    value.ValueImage = ImageHelper.ImageToByte((System.Windows.Media.Imaging.BitmapImage)Value);
                    break;
                case CustomizationDataTypes.Memo:
                    value.ValueText = (string)Value;
                    break;
                case CustomizationDataTypes.SecretText:
                    value.ValueEncryptedString = (string)Value;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return value;
        }
    }
}
