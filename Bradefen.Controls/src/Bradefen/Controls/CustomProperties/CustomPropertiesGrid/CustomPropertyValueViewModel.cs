using Bradefen.Data.WebServices.Administration.Customization;
using DevExpress.Mvvm;

namespace Bradefen.Controls.CustomProperties.CustomPropertiesGrid
{
    /// <summary>
    /// The value of one custom field in the grid.
    /// </summary>
    public class CustomPropertyValueViewModel : BindableBase
    {
        private object _value;

        public ModuleCustomPropertyDTO Property { get; }

        public object Value
        {
            get => _value;
            set => SetProperty(ref _value, value, () => Value);
        }

        public CustomPropertyValueViewModel(ModuleCustomPropertyDTO property)
        {
            Property = property;
        }
    }
}
