/*
 * Code-behind for a WPF user control with a bindable ShowReactions flag that defaults to false. It
 * opens FlyoutControl when any mouse button goes down inside it, handled in the tunnelling preview
 * phase.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bradefen.Controls.MyDay.WorkItems
{
    public partial class MyDayWorkItemTimeLineView : UserControl
    {
        public static readonly DependencyProperty ShowReactionsProperty = DependencyProperty.Register(
            nameof(ShowReactions), typeof(bool), typeof(MyDayWorkItemTimeLineView), new PropertyMetadata(false));

        public bool ShowReactions
        {
            get => (bool)GetValue(ShowReactionsProperty);
            set => SetValue(ShowReactionsProperty, value);
        }

        public MyDayWorkItemTimeLineView()
        {
            InitializeComponent();
        }

        private void MyDayWorkItemTimeLineView_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Pressing again while the flyout is open leaves it open; this handler never closes
            // it.
            if (!FlyoutControl.IsOpen)
            {
                FlyoutControl.IsOpen = true;
            }
        }
    }
}
