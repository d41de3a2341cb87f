using DevExpress.Mvvm;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    /// <summary>
    /// Key, name, active flag and unsaved-changes flag shared by categories, items and values.
    /// </summary>
    public abstract class CustomBaseViewModel : BindableBase
    {
        private int _i3d;
        private string _name;
        private bool _isActive;
        private bool _hasChanged;

        public int I3D
        {
            get => _i3d;
            set => SetProperty(ref _i3d, value, nameof(I3D));
        }

        public string Name
        {
            get => _name;
            set
            {
                if (SetProperty(ref _name, value, nameof(Name)))
                    HasChanged = true;
            }
        }

        public bool IsActive
        {
            get => _isActive;
            set
            {
                if (SetProperty(ref _isActive, value, nameof(IsActive)))
                    HasChanged = true;
            }
        }

        public bool HasChanged
        {
            get => _hasChanged;
            set => SetProperty(ref _hasChanged, value, nameof(HasChanged));
        }
    }
}
