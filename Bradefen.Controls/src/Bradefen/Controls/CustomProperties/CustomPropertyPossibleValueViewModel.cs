using Bradefen.Data.WebServices.Administration.Customization;
using DevExpress.Mvvm;

namespace Bradefen.Controls.CustomProperties
{
    /// <summary>
    /// One choice of a selection field.
    /// </summary>
    public class CustomPropertyPossibleValueViewModel : BindableBase
    {
        private readonly ModuleCustomPropertyPossibleValueDTO _dto;
        private string _value;
        private bool _isVisible;

        public string Value
        {
            get => _value;
            set => SetProperty(ref _value, value, () => Value);
        }

        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value, () => IsVisible);
        }

        public CustomPropertyPossibleValueViewModel(ModuleCustomPropertyPossibleValueDTO dto)
        {
            _dto = dto;
            _value = dto.Value;
            _isVisible = dto.IsVisible;
        }

        public ModuleCustomPropertyPossibleValueDTO GetUpdatedDTO()
        {
            return new ModuleCustomPropertyPossibleValueDTO
            {
                I3D = _dto.I3D,
                ModuleCustomPropertyI3D = _dto.ModuleCustomPropertyI3D,
                Value = Value,
                IsVisible = IsVisible
            };
        }
    }
}
