// Stand-in for DevExpress.Mvvm.ViewModelBase (DevExpress MVVM v22.1): a BindableBase that view models derive from.
using System.ComponentModel;
using System.Windows;

namespace DevExpress.Mvvm
{
    public abstract class ViewModelBase : BindableBase
    {
        private static bool? _isInDesignMode;

        /// <summary>True when the view model is created by a XAML designer.</summary>
        public static bool IsInDesignMode
        {
            get
            {
                if (_isInDesignMode == null)
                    _isInDesignMode = DesignerProperties.GetIsInDesignMode(new DependencyObject());
                return _isInDesignMode.Value;
            }
        }
    }
}
