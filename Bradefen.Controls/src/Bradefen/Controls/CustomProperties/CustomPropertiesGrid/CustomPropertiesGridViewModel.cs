using System.Collections.ObjectModel;
using DevExpress.Mvvm;

namespace Bradefen.Controls.CustomProperties.CustomPropertiesGrid
{
    /// <summary>
    /// The fields shown in the custom properties grid, each with its value.
    /// </summary>
    public class CustomPropertiesGridViewModel : BindableBase
    {
        private ObservableCollection<CustomPropertyViewModel> _properties;

        public ObservableCollection<CustomPropertyViewModel> Properties
        {
            get => _properties;
            set => SetProperty(ref _properties, value, () => Properties);
        }
    }
}
