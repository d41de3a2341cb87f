/*
 * Gives keyboard focus to the password editor each time it becomes visible, by calling Focus when
 * IsVisibleChanged reports true; hiding it does nothing. The handler is added on attach and
 * removed on detach.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;

namespace DocuBoard.WPF.Behaviors
{
    public class PasswortBoxEditFocusOnVisible : Behavior<PasswordBoxEdit>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            AssociatedObject.IsVisibleChanged += AssociatedObjectOnIsVisibleChanged;
        }

        private void AssociatedObjectOnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            if ((bool)dependencyPropertyChangedEventArgs.NewValue)
            {
                ((PasswordBoxEdit)sender).Focus();
            }
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();

            AssociatedObject.IsVisibleChanged -= AssociatedObjectOnIsVisibleChanged;
        }
    }
}
