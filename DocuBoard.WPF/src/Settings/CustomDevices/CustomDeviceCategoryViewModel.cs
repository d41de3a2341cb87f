/*
 * Wraps a custom device category DTO for binding. The constructor decodes the stored image bytes
 * into a BitmapImage once and caches it. Setting Image updates that cache and converts the image
 * back to bytes in the model. Name and IsActive write straight through to the model. Properties
 * starts as an empty collection of property view models, ready to be filled.
 */
using Caliburn.Micro;

using Bradefen.Data.WebServices.Monitoring.Inventories;

using DocuBoard.WPF.Helpers;

using System.Collections.ObjectModel;
using System.Windows.Media.Imaging;
namespace DocuBoard.WPF.Views.Settings.CustomDevices {
    public class CustomDeviceCategoryViewModel : PropertyChangedBase {

        private BitmapImage _image;
        private ObservableCollection<CustomDeviceCategoryPropertyViewModel> _properties;

        public CustomDeviceCategoryViewModel(AssetManagementCustomDeviceCategoryDTO model) {
            // The collection is assigned through the setter. Because _properties is still null,
            // this raises one Properties notification.
            this.Properties = new ObservableCollection<CustomDeviceCategoryPropertyViewModel>();
            this.Model = model;

            // Model is dereferenced here without a HasModel test, so passing null throws, even
            // though the other members guard against a missing model.
            if (this.Model.Image != null) {
                this._image = ImageHelper.ToImage(this.Model.Image);
            }
        }

        public AssetManagementCustomDeviceCategoryDTO Model {
            get;
            private set;
        }

        public bool HasModel {
            get {
                return this.Model != null;
            }
        }

        public int I3D {
            get {
                // A missing model reads as 0.
                return this.HasModel ? this.Model.I3D : 0;
            }
        }

        public BitmapImage Image {
            get {
                return this._image;
            }

            set {
                // Equals compares the BitmapImage objects, so another instance showing the same
                // picture still counts as a change and is converted again.
                if (!this.HasModel || Equals(this._image, value))
                    return;

                this._image = value;
                // Updating the model's bytes keeps the DTO in step with the cache, so the new
                // image goes along whenever the model is used.
                this.Model.Image = ImageHelper.ImageToByte(value);
            }
        }

        public string Name {
            get {
                return HasModel ? Model.Name : null;
            }

            set {
                if (!HasModel || Model.Name == value)
                    return;

                Model.Name = value;
                NotifyOfPropertyChange(string.Intern("Name"));
            }
        }

        public bool IsActive {
            get {
                return this.HasModel && this.Model.IsActive;
            }
            set {
                if (!this.HasModel || this.Model.IsActive == value)
                    return;

                this.Model.IsActive = value;
                this.NotifyOfPropertyChange(string.Intern("IsActive"));
            }
        }
        public ObservableCollection<CustomDeviceCategoryPropertyViewModel> Properties {
            get {
                return this._properties;
            }
            set {
                // Assigning the same collection instance is ignored. A different instance replaces
                // it and notifies, so bindings switch to the new list.
                if (Equals(value, this._properties))
                    return;

                this._properties = value;
                this.NotifyOfPropertyChange(string.Intern("Properties"));
            }
        }
    }
}
