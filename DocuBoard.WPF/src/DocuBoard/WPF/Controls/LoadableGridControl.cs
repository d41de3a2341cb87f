/*
 * Extends the DevExpress GridControl with a single bindable bool dependency property,
 * IsLoadingNow.
 */
using System.Windows;
using DevExpress.Xpf.Grid;

namespace DocuBoard.WPF.Controls
{
    public class LoadableGridControl : GridControl
    {
        public static readonly DependencyProperty IsLoadingNowProperty;
        public bool IsLoadingNow
        {
            get { return (bool) GetValue(IsLoadingNowProperty); }
            set { SetValue(IsLoadingNowProperty, value); }
        }

        static LoadableGridControl()
        {
            // The metadata default of false gives the bool getter a value to unbox before anything
            // sets the property.
            IsLoadingNowProperty = DependencyPropertyUtil.RegisterFor(typeof(LoadableGridControl), beltetra.iid.CGF(), new FrameworkPropertyMetadata(false));
        }
        public static readonly DependencyProperty Property;

        private bool test { get; set; }
    }
}
