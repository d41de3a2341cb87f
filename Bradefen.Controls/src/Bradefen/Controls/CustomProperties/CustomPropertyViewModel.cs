using System;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Controls.CustomProperties.CustomPropertiesGrid;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Interfaces.Administration.Customization;
using DevExpress.Mvvm;

namespace Bradefen.Controls.CustomProperties
{
    /// <summary>
    /// One custom field of an object kind; InvalidReasons names what is missing before it can be saved.
    /// </summary>
    public class CustomPropertyViewModel : BindableBase
    {
        private readonly ModuleCustomPropertyDTO _dto;
        private string _name;
        private string _category;
        private CustomizationDataTypes _dataType;
        private bool _isVisible;
        private bool _hasChanges;
        private CustomPropertyValueViewModel _valueViewModel;
        private List<string> _invalidReasons = new List<string>();

        public event EventHandler InvalidReasonsChanged;

        public int I3D => _dto.I3D;

        public bool IsPreview { get; }

        public string Name
        {
            get => _name;
            set { if (SetProperty(ref _name, value, () => Name)) Changed(); }
        }

        public string Category
        {
            get => _category;
            set { if (SetProperty(ref _category, value, () => Category)) Changed(); }
        }

        public CustomizationDataTypes DataType
        {
            get => _dataType;
            set { if (SetProperty(ref _dataType, value, () => DataType)) Changed(); }
        }

        public bool IsVisible
        {
            get => _isVisible;
            set { if (SetProperty(ref _isVisible, value, () => IsVisible)) Changed(); }
        }

        public bool HasChanges
        {
            get => _hasChanges;
            set => SetProperty(ref _hasChanges, value, () => HasChanges);
        }

        public BradefenObservableCollection<CustomPropertyPossibleValueViewModel> PossibleValues { get; }

        public CustomPropertyValueViewModel ValueViewModel
        {
            get => _valueViewModel;
            set => SetProperty(ref _valueViewModel, value, () => ValueViewModel);
        }

        public IList<string> InvalidReasons => _invalidReasons;

        public CustomPropertyViewModel(ModuleCustomPropertyDTO dto, bool isPreview)
        {
            _dto = dto;
            IsPreview = isPreview;
            _name = dto.Name;
            _category = dto.Category;
            _dataType = dto.DataType;
            _isVisible = dto.IsVisible;
            PossibleValues = new BradefenObservableCollection<CustomPropertyPossibleValueViewModel>(
                (dto.PossibleValues ?? new List<ModuleCustomPropertyPossibleValueDTO>()).Select(f => new CustomPropertyPossibleValueViewModel(f)));
            HasChanges = dto.I3D == 0;
            UpdateInvalidReasons();
        }

        private void Changed()
        {
            HasChanges = true;
            UpdateInvalidReasons();
        }

        private void UpdateInvalidReasons()
        {
            var reasons = new List<string>();
            if (string.IsNullOrWhiteSpace(Name))
                reasons.Add("Name fehlt");

            if (reasons.SequenceEqual(_invalidReasons))
                return;

            _invalidReasons = reasons;
            RaisePropertyChanged(nameof(InvalidReasons));
            InvalidReasonsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The stored DTO with this view model's edits; a preview copy keeps the I3D only when keepI3D is set.
        /// </summary>
        public ModuleCustomPropertyDTO GetUpdatedDTO(bool keepI3D)
        {
            return new ModuleCustomPropertyDTO
            {
                I3D = keepI3D || !IsPreview ? _dto.I3D : 0,
                ObjectI3D = _dto.ObjectI3D,
                ObjectKind = _dto.ObjectKind,
                SortOrder = _dto.SortOrder,
                Name = Name,
                Category = Category,
                DataType = DataType,
                IsVisible = IsVisible,
                PossibleValues = PossibleValues.Select(f => f.GetUpdatedDTO()).ToList()
            };
        }
    }
}
