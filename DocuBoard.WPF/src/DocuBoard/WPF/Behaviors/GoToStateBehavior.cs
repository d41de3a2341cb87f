/*
 * Moves the attached element into the visual state named by the bindable State property each time
 * that property changes, with transitions enabled. The static callback casts the sender to this
 * behavior and calls GoToElementState on AssociatedObject. Attaching does not apply the current
 * State; only a change does.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;

namespace DocuBoard.WPF.Behaviors
{
    public class GoToStateBehavior : Behavior<FrameworkElement>
    {
        private static void OnStateChangedStatic(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
            => ((GoToStateBehavior)dependencyObject).OnStateChanged((string)e.NewValue, (string)e.OldValue);

        private void OnStateChanged(string newState, string oldState) => VisualStateManager.GoToElementState(AssociatedObject, newState, true);

        public static readonly DependencyProperty StateProperty = DependencyProperty.Register(nameof(State), typeof(string), typeof(GoToStateBehavior), new PropertyMetadata(null, OnStateChangedStatic));

        public string State
        {
            get => (string)GetValue(StateProperty);
            set => SetValue(StateProperty, value);
        }
    }
}
