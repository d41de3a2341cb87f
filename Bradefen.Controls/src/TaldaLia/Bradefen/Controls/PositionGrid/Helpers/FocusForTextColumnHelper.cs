/*
 * Behavior for a DevExpress in-place editor that passes keyboard focus on to a marked child.
 * Elements are marked with the attached IsFocusTarget property, which is false by default.
 * Whenever keyboard focus enters the editor, the first element from VisualChildren() with the mark
 * set receives focus. The focus-change subscription is added on attach and removed on detach.
 */
using System.Linq;
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;

namespace TaldaLia.Bradefen.Controls.PositionGrid.Helpers
{
    public class FocusForTextColumnHelper : Behavior<InplaceEditorBase>
    {
        public static readonly DependencyProperty IsFocusTargetProperty = DependencyProperty.RegisterAttached(
            "IsFocusTarget",
            typeof(bool), typeof(FocusForTextColumnHelper),
            new PropertyMetadata(false));

        public static void SetIsFocusTarget(DependencyObject element, bool value)
        {
            element.SetValue(IsFocusTargetProperty, value);
        }

        public static bool GetIsFocusTarget(DependencyObject element)
        {
            return (bool)element.GetValue(IsFocusTargetProperty);
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.IsKeyboardFocusWithinChanged += AssociatedObjectOnIsKeyboardFocusWithinChanged;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.IsKeyboardFocusWithinChanged -= AssociatedObjectOnIsKeyboardFocusWithinChanged;
        }

        private void AssociatedObjectOnIsKeyboardFocusWithinChanged(object sender,
            DependencyPropertyChangedEventArgs e)
        {
            // The event also fires when focus leaves, but only entering is acted on. If there is
            // no marked child, or the marked one is not a UIElement, nothing happens.
            if (AssociatedObject.IsKeyboardFocusWithin)
            {
                var target = AssociatedObject.VisualChildren().FirstOrDefault(GetIsFocusTarget);
                (target as UIElement)?.Focus();
            }
        }
    }
}
