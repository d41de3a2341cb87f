/*
 * Code-behind for a scheduler work item tile. Hovering shows the control panel, and a tile under
 * 25 pixels high is temporarily grown to 27 and lifted above its neighbours, with both undone on
 * leave. Dragging with the left button starts a move that carries the DataContext, and clicks open
 * the flyout unless the view itself is shown as a flyout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Core;

namespace Bradefen.Controls.MyDay.WorkItems
{
    public partial class MyDayWorkItemSchedulerView
    {
        /// <summary>
        /// Set by SizeChanged. Enlarging the tile to 27 on hover fires SizeChanged and clears this
        /// flag, and restoring the height sets it again.
        /// </summary>
        private bool _isSmallerThanMinimum;
        /// <summary>
        /// Holds the height to restore and is non-null only while a tile is enlarged, so each
        /// z-index raise is undone exactly once.
        /// </summary>
        private double? _previousHeight;

        public static readonly DependencyProperty ShowReactionsProperty = DependencyProperty.Register("ShowReactions", typeof(bool), typeof(MyDayWorkItemSchedulerView), new PropertyMetadata(false));
        public static readonly DependencyProperty IsAsFlyoutProperty = DependencyProperty.Register("IsAsFlyout", typeof(bool), typeof(MyDayWorkItemSchedulerView), new PropertyMetadata(false));


        /// <summary>
        /// Null when the DataContext is not a MyDayWorkItemViewModel.
        /// </summary>
        public MyDayWorkItemViewModel ViewModel => DataContext as MyDayWorkItemViewModel;

        public bool ShowReactions
        {
            get => (bool)GetValue(ShowReactionsProperty);
            set => SetValue(ShowReactionsProperty, value);
        }

        public bool IsAsFlyout
        {
            get => (bool)GetValue(IsAsFlyoutProperty);
            set => SetValue(IsAsFlyoutProperty, value);
        }

        private int _zLevelAdjustment = 100;
        public MyDayWorkItemSchedulerView()
        {
            InitializeComponent();
        }

        private void MyDayWorkItemView_OnMouseEnter(object sender, MouseEventArgs e)
        {
            ControlsStackPanel.Visibility = Visibility.Visible;

            if (_isSmallerThanMinimum)
            {
                _previousHeight = Height;
                Height = 27;
                // For example, a z-index of 5 becomes 105 here and returns to 5 on leave.
                this.SetZIndex(this.GetZIndex() + _zLevelAdjustment);
            }
        }

        private void MyDayWorkItemView_OnMouseLeave(object sender, MouseEventArgs e)
        {
            ControlsStackPanel.Visibility = Visibility.Hidden;

            if (_previousHeight.HasValue)
            {
                Height = _previousHeight.Value;
                _previousHeight = null;

                this.SetZIndex(this.GetZIndex() - _zLevelAdjustment);
            }
        }

        private void MyDayWorkItemSchedulerView_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            _isSmallerThanMinimum = e.NewSize.Height < 25;
        }

        private void MyDayWorkItemSchedulerView_OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragDrop.DoDragDrop(this, DataContext, DragDropEffects.Move);
            }
        }

        private void Hyperlink_OnClick(object sender, RoutedEventArgs e)
        {
            if (!FlyoutControl.IsOpen)
            {
                FlyoutControl.IsOpen = true;
            }
        }

        private void MyDayWorkItemSchedulerView_OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (IsAsFlyout)
            {
                return;
            }

            if (!FlyoutControl.IsOpen)
            {
                FlyoutControl.IsOpen = true;
            }
        }
    }
}
