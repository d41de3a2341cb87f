/*
 * Holds one custom property value for editing, seeded from a property definition and an optional
 * stored value, and turns it back into a transfer object for saving. The constructor copies the
 * definition's metadata, then picks the stored field that matches the data type and puts it into
 * the single untyped Value. The ModuleCustomPropertyValueDTO getter reverses that mapping by data
 * type. Changing Value flags both this item and its parent as changed, and the constructor clears
 * its own flag at the end so a freshly loaded value starts unchanged.
 */
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Interfaces.Administration.Customization;
using System;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    public class CustomPropertyValueViewModel : CustomBaseViewModel
    {

        /// <summary>
        /// Receives HasChanged whenever Value really changes, so it must be non-null before any
        /// assignment that changes Value, including the one in the constructor.
        /// </summary>
        private CustomBaseViewModel _parent;
        private int _itemI3D;
        private int _customPropertyI3D;
        private CustomizationDataTypes _customizationDataType;
        private bool _isPasswordVisible;
        private bool _sealBreaker;
        private bool _sealed;
        private bool _sealable;
        private string _fileName;
        private string _valueMask;
        /// <summary>
        /// Boxed value whose runtime type follows CustomizationDataType: for example a string for
        /// TYPE_STRING, a bool for TYPE_BOOLEAN, or a byte array for TYPE_FILE and TYPE_IMAGE.
        /// </summary>
        private object _value;
        private string _category;

        public ModuleCustomPropertyValueDTO ModuleCustomPropertyValueDTO
        {
            get
            {
                // Builds a new transfer object on each read, so changes made to the returned
                // object do not flow back into this view model.
                var moduleCustomPropertyValueDTO = new ModuleCustomPropertyValueDTO()
                {
                    I3D = this.I3D,
                    ObjectI3D = this.ItemI3D,
                    ModuleCustomPropertyI3D = this.CustomPropertyI3D,
                    Sealed = this.Sealed
                };
                // Each cast needs Value to hold the matching type. A null or differently typed
                // Value throws in the Boolean, Decimal and Int32 cases, while the string, byte
                // array and nullable DateTime casts accept null. A data type without a case leaves
                // every value field of the transfer object at its default.
                switch (this.CustomizationDataType)
                {
                    case CustomizationDataTypes.TYPE_ENCRYPTED_STRING:
                        moduleCustomPropertyValueDTO.ValueEncryptedString = (String)this.Value;
                        break;
                    case CustomizationDataTypes.TYPE_BOOLEAN:
                        moduleCustomPropertyValueDTO.ValueBoolean = (Boolean)this.Value;
                        break;
                    case CustomizationDataTypes.TYPE_FILE:
                        // A file keeps its content in ValueBytes and its name in ValueString,
                        // which is the same field TYPE_STRING uses for its text.
                        moduleCustomPropertyValueDTO.ValueBytes = (Byte[])this.Value;
                        moduleCustomPropertyValueDTO.ValueString = this.FileName;
                        break;
                    case CustomizationDataTypes.TYPE_IMAGE:
                        moduleCustomPropertyValueDTO.ValueImage = (Byte[])this.Value;
                        break;
                    case CustomizationDataTypes.TYPE_DATE:
                        moduleCustomPropertyValueDTO.ValueDateTime = (DateTime?)this.Value;
                        break;
                    case CustomizationDataTypes.TYPE_DECIMAL:
                        moduleCustomPropertyValueDTO.ValueDecimal = (Decimal)this.Value;
                        break;
                    case CustomizationDataTypes.TYPE_INTEGER:
                        moduleCustomPropertyValueDTO.ValueInteger = (Int32)this.Value;
                        break;
                    case CustomizationDataTypes.TYPE_STRING:
                        moduleCustomPropertyValueDTO.ValueString = (String)this.Value;
                        break;
                    // TYPE_MEMO and TYPE_WEB_URL both write ValueText, so the stored record tells
                    // them apart only through the property's data type.
                    case CustomizationDataTypes.TYPE_MEMO:
                        moduleCustomPropertyValueDTO.ValueText = (String)this.Value;
                        break;
                    case CustomizationDataTypes.TYPE_WEB_URL:
                        moduleCustomPropertyValueDTO.ValueText = (String)this.Value;
                        break;
                }

                return moduleCustomPropertyValueDTO;
            }
        }

        public int ItemI3D
        {
            get => _itemI3D;
            set => SetProperty(ref _itemI3D, value, nameof(ItemI3D));
        }

        public int CustomPropertyI3D
        {
            get => _customPropertyI3D;
            set => SetProperty(ref _customPropertyI3D, value, nameof(CustomPropertyI3D));
        }

        public CustomizationDataTypes CustomizationDataType
        {
            get => _customizationDataType;
            set => SetProperty(ref _customizationDataType, value, nameof(CustomizationDataType));
        }

        public bool IsPasswordVisible
        {
            get => _isPasswordVisible;
            set => SetProperty(ref _isPasswordVisible, value, nameof(IsPasswordVisible));
        }

        public bool SealBreaker
        {
            get => _sealBreaker;
            set => SetProperty(ref _sealBreaker, value, nameof(SealBreaker));
        }

        public bool Sealed
        {
            get => _sealed;
            set => SetProperty(ref _sealed, value, nameof(Sealed));
        }

        public bool Sealable
        {
            get => _sealable;
            set => SetProperty(ref _sealable, value, nameof(Sealable));
        }

        public string FileName
        {
            get => _fileName;
            set => SetProperty(ref _fileName, value, nameof(FileName));
        }

        public string ValueMask
        {
            get => _valueMask;
            set => SetProperty(ref _valueMask, value, nameof(ValueMask));
        }

        public object Value
        {
            get => _value;
            set
            {
                // SetProperty returns true only when the new value differs from the stored one, so
                // assigning an equal value marks nothing as changed.
                if (SetProperty(ref _value, value, nameof(Value)))
                {
                    this.HasChanged = true;
                    _parent.HasChanged = true;
                }
            }
        }

        public string Category
        {
            get => _category;
            set => SetProperty(ref _category, value, nameof(Category));
        }


        /// <summary>
        /// property is dereferenced without a check and must be non-null. propertyValue may be
        /// null, which yields a new value with type-specific defaults.
        /// </summary>
        public CustomPropertyValueViewModel(CustomBaseViewModel parent, ModuleCustomPropertyValueDTO propertyValue, CustomPropertyViewModel property)
        {
            _parent = parent;
            // With no stored value, I3D is not assigned and ItemI3D stays 0.
            if (propertyValue != null)
            {
                I3D = propertyValue.I3D;
                ItemI3D = propertyValue.ObjectI3D;
            }

            CustomPropertyI3D = property.I3D;
            CustomizationDataType = property.CustomizationDataType;
            // A value without a stored record starts unsealed.
            Sealed = propertyValue?.Sealed ?? false;
            Sealable = property.Sealable;
            ValueMask = property.ValueMask;
            Name = property.Name;
            // Null, empty or whitespace categories are grouped under the literal "Anderes".
            Category = String.IsNullOrWhiteSpace(property.Category) ? "Anderes" : property.Category;

            // Must run after CustomizationDataType is set above, because the switch reads it. Text
            // types default to String.Empty, Boolean to false and numbers to 0, while files,
            // images and dates default to null.
            switch (CustomizationDataType)
            {
                case CustomizationDataTypes.TYPE_ENCRYPTED_STRING:
                    Value = propertyValue != null ? propertyValue.ValueEncryptedString : String.Empty;
                    break;
                case CustomizationDataTypes.TYPE_BOOLEAN:
                    Value = propertyValue != null ? propertyValue.ValueBoolean : false;
                    break;
                case CustomizationDataTypes.TYPE_FILE:
                    Value = propertyValue?.ValueBytes;
                    // FileName is read from ValueString, matching how the getter writes it back
                    // for TYPE_FILE.
                    FileName = propertyValue?.ValueString;
                    break;
                case CustomizationDataTypes.TYPE_IMAGE:
                    Value = propertyValue?.ValueImage;
                    break;
                case CustomizationDataTypes.TYPE_DECIMAL:
                    Value = propertyValue != null ? propertyValue.ValueDecimal : 0;
                    break;
                case CustomizationDataTypes.TYPE_INTEGER:
                    Value = propertyValue != null ? propertyValue.ValueInteger : 0;
                    break;
                case CustomizationDataTypes.TYPE_DATE:
                    Value = propertyValue?.ValueDateTime;
                    break;
                case CustomizationDataTypes.TYPE_STRING:
                    Value = propertyValue != null ? propertyValue.ValueString : String.Empty;
                    break;
                case CustomizationDataTypes.TYPE_MEMO:
                    Value = propertyValue != null ? propertyValue.ValueText : String.Empty;
                    break; 

                case CustomizationDataTypes.TYPE_WEB_URL:
                    Value = propertyValue != null ? propertyValue.ValueText : String.Empty;
                    break;
            }

            // Clears the flag set by the Value assignment in the switch, so the item counts as
            // unchanged until Value is edited.
            HasChanged = false;
        }
    }
}
