/*
 * Adapts a custom-property DTO for data binding. Each setter writes straight into the model and
 * raises a change notification only when the value really differs. Each getter returns a fallback
 * (null, the enum default or false) when there is no model. IsReadOnly is the only value the view
 * model keeps itself.
 */
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Interfaces.Administration.Customization;
using Caliburn.Micro;
namespace DocuBoard.WPF.Views.Settings.CustomDevices {
    public class CustomDeviceCategoryPropertyViewModel : PropertyChangedBase {
        private bool _isReadOnly;

        /// <summary>
        /// The model may be null: every getter then returns its fallback and every setter does
        /// nothing. isReadOnly defaults to true, so editing is allowed only when the caller passes
        /// false.
        /// </summary>
        public CustomDeviceCategoryPropertyViewModel(ModuleCustomPropertyDTO model, bool isReadOnly = true) {
            Model = model;
            IsReadOnly = isReadOnly;
        }

        public ModuleCustomPropertyDTO Model {
            get;
        }

        public bool HasModel => Model != null;

        public string Name {
            get {
                return HasModel ? Model.Name : null;
            }

            set {
                // Returning early on an equal value keeps two-way bindings from raising
                // notifications in a loop when the UI writes back the value it just read.
                if (!HasModel || Model.Name == value)
                    return;

                Model.Name = value;
                NotifyOfPropertyChange(string.Intern("Name"));
            }
        }

        public string Category {
            get {
                return HasModel ? Model.Category : null;
            }

            set {
                if (!HasModel || Model.Category == value)
                    return;

                Model.Category = value;
                NotifyOfPropertyChange(string.Intern("Category"));
            }
        }

        public CustomizationDataTypes DataType {
            get {
                // With no model this returns the enum's zero value, which cannot be told apart
                // from a model that really holds that value.
                return HasModel ? Model.DataType : default(CustomizationDataTypes);
            }

            set {
                if (!HasModel || Model.DataType == value)
                    return;

                Model.DataType = value;
                NotifyOfPropertyChange(string.Intern("DataType"));
            }
        }

        public bool IsVisible {
            get {
                return HasModel && Model.IsVisible;
            }

            set {
                if (!HasModel || Model.IsVisible == value)
                    return;

                Model.IsVisible = value;
                NotifyOfPropertyChange(string.Intern("IsVisible"));
            }
        }

        public int? SortOrder {
            get {
                // The cast gives both branches the type int?, so a missing model and an unset sort
                // order both read as null.
                return HasModel ? Model.SortOrder : (int?)null;
            }
            set {
                // Lifted == on int? treats null == null as equal, so assigning null to an unset
                // order raises no notification.
                if (!HasModel || Model.SortOrder == value)
                    return;

                Model.SortOrder = value;
                NotifyOfPropertyChange(string.Intern("SortOrder"));
            }
        }

        public bool IsReadOnly {
            get {
                return _isReadOnly;
            }
            set {
                // Unlike the model-backed setters, this one has no equality check and notifies on
                // every assignment, even an unchanged value.
                _isReadOnly = value;
                NotifyOfPropertyChange(string.Intern("IsReadOnly"));
            }
        }
    }
}
