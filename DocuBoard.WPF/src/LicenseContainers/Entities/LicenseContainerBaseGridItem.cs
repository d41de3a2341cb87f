/*
 * Shared base for grid rows that show an installed item with a name, publisher, version and icon.
 * Derived rows pass their DTO's fields to the protected constructor, which loads the icon from the
 * given resource URI. Each property raises a change notification only when its value actually
 * changes.
 */
using Caliburn.Micro;
using System;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.LicenseContainers.Entities
{
    public abstract class LicenseContainerBaseGridItem : PropertyChangedBase
    {
        private string _displayName;
        private string _publisher;
        private string _version;
        private BitmapImage _image;

        protected LicenseContainerBaseGridItem(string displayName, string publisher, string version, Uri image)
        {
            DisplayName = displayName;
            Publisher = publisher;
            Version = version;
            Image = new BitmapImage(image);
        }

        /// <summary>
        /// The properties are virtual, so derived rows can change how they are read or written. The
        /// setter compares with Equals, so assigning the same image instance raises nothing.
        /// </summary>
        public virtual BitmapImage Image
        {
            get => _image;
            set
            {
                if (Equals(value, _image)) return;
                _image = value;
                NotifyOfPropertyChange();
            }
        }

        public virtual string DisplayName
        {
            get => _displayName;
            set
            {
                if (value == _displayName) return;
                _displayName = value;
                NotifyOfPropertyChange();
            }
        }

        public virtual string Publisher
        {
            get => _publisher;
            set
            {
                if (value == _publisher) return;
                _publisher = value;
                NotifyOfPropertyChange();
            }
        }

        public virtual string Version
        {
            get => _version;
            set
            {
                if (value == _version) return;
                _version = value;
                NotifyOfPropertyChange();
            }
        }
    }
}
