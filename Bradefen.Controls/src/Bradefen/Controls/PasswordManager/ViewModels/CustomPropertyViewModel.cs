using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Interfaces.Administration.Customization;
using DevExpress.Mvvm;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    /// <summary>
    /// One field of an access area; a stored field keeps its data type.
    /// </summary>
    public class CustomPropertyViewModel : BindableBase
    {
        private int _i3d;
        private string _name;
        private string _category;
        private CustomizationDataTypes _customizationDataType;
        private bool _sealable;
        private string _valueMask;
        private bool _isVisible;

        public int I3D
        {
            get => _i3d;
            set => SetProperty(ref _i3d, value, nameof(I3D));
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value, nameof(Name));
        }

        public string Category
        {
            get => _category;
            set => SetProperty(ref _category, value, nameof(Category));
        }

        public CustomizationDataTypes CustomizationDataType
        {
            get => _customizationDataType;
            set => SetProperty(ref _customizationDataType, value, nameof(CustomizationDataType));
        }

        public bool Sealable
        {
            get => _sealable;
            set => SetProperty(ref _sealable, value, nameof(Sealable));
        }

        public string ValueMask
        {
            get => _valueMask;
            set => SetProperty(ref _valueMask, value, nameof(ValueMask));
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value, nameof(IsVisible));
        }

        public bool IsReadOnly => I3D != 0;

        public ModuleCustomPropertyDTO ModuleCustomPropertyDTO => new ModuleCustomPropertyDTO
        {
            I3D = I3D,
            Name = Name,
            Category = Category,
            DataType = CustomizationDataType,
            Sealable = Sealable,
            ValueMask = ValueMask,
            IsVisible = IsVisible
        };

        public CustomPropertyViewModel()
        {
            IsVisible = true;
        }

        public CustomPropertyViewModel(ModuleCustomPropertyDTO property)
        {
            I3D = property.I3D;
            Name = property.Name;
            Category = property.Category;
            CustomizationDataType = property.DataType;
            Sealable = property.Sealable;
            ValueMask = property.ValueMask;
            IsVisible = property.IsVisible;
        }
    }
}
