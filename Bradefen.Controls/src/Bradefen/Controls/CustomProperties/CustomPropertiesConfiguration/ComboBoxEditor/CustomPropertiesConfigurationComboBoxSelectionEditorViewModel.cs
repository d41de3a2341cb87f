/*
 * View model for the dialog that edits the list of selectable values of one combo box custom
 * property. The constructor wraps each existing possible value, via its GetUpdatedDTO, in a new
 * view model, so the dialog edits its own list. The property's own PossibleValues are only
 * replaced when AcceptCommand runs. CancelCommand and AcceptCommand both end the dialog through
 * RequestClose, passing false or true, and the host listening to IRequestCloseDialog closes it.
 */
using System;
using System.Linq;
using Bradefen.Controls.Interfaces;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.Administration.Customization;
using DevExpress.Mvvm;

namespace Bradefen.Controls.CustomProperties.CustomPropertiesConfiguration.ComboBoxEditor
{
    public class CustomPropertiesConfigurationComboBoxSelectionEditorViewModel : BindableBase, IRequestCloseDialog
    {
        public CustomPropertyViewModel PropertyViewModel
        {
            get => _propertyViewModel;
            set => SetProperty(ref _propertyViewModel, value, () => PropertyViewModel);
        }
        
        public CustomPropertyPossibleValueViewModel SelectedValue
        {
            get => _selectedValue;
            set => SetProperty(ref _selectedValue, value, () => SelectedValue);
        }
        
        public BradefenObservableCollection<CustomPropertyPossibleValueViewModel> Values
        {
            get => _values;
            set => SetProperty(ref _values, value, () => Values);
        }
        
        public event EventHandler<bool> RequestClose;

        public DelegateCommand AddNewCommand { get; set; }

        public DelegateCommand AcceptCommand { get; set; }

        public DelegateCommand CancelCommand { get; set; }

        private CustomPropertyViewModel _propertyViewModel;
        private CustomPropertyPossibleValueViewModel _selectedValue;
        private BradefenObservableCollection<CustomPropertyPossibleValueViewModel> _values;

        public CustomPropertiesConfigurationComboBoxSelectionEditorViewModel(CustomPropertyViewModel viewModel)
        {
            PropertyViewModel = viewModel;
            // Values holds new view model objects, so adding or removing entries here leaves
            // PropertyViewModel.PossibleValues untouched until Accept.
            Values =
                new BradefenObservableCollection<CustomPropertyPossibleValueViewModel>(
                    viewModel.PossibleValues.Select(f => new CustomPropertyPossibleValueViewModel(f.GetUpdatedDTO())));
            // Cancel only signals close with false; the edited Values list is simply dropped.
            CancelCommand = new DelegateCommand(() => RequestClose?.Invoke(this, false));
            AcceptCommand = new DelegateCommand(Accept);
            AddNewCommand =
                new DelegateCommand(() =>
                {
                    // New entries start from an empty DTO marked visible and are selected at once,
                    // so the view can show them for editing.
                    Values.Add(new CustomPropertyPossibleValueViewModel(new ModuleCustomPropertyPossibleValueDTO()
                        { IsVisible = true }));
                    SelectedValue = Values.Last();
                });
        }

        private void Accept()
        {
            // The whole list is replaced rather than merged, so removals and reordering in the
            // dialog carry over; HasChanges makes the parent's Save include this property.
            PropertyViewModel.PossibleValues.Clear();
            PropertyViewModel.PossibleValues.AddRange(Values);
            PropertyViewModel.HasChanges = true;

            RequestClose?.Invoke(this, true);
        }
    }
}
