/*
 * Pairs a two-way bindable EditValue with InternalPassword and keeps the two equal. A change to
 * either one copies the new value into the other, and the _isUpdating flag stops that copy from
 * bouncing back. IsRevealed, toggled by the button, moves keyboard focus between the clear text
 * box and the password box. The tooltip text and the caps-lock warning flag are plain properties
 * with defaults.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Shared
{
    /// <summary>
    /// Interaktionslogik für PasswordBoxWithReveal.xaml
    /// </summary>
    public partial class PasswordBoxWithReveal : UserControl
    {
        //================================================================
        //= Dependency Properties
        //================================================================

        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register("EditValue", typeof(string), typeof(PasswordBoxWithReveal),
                new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnEditValueChanged));

        /// <summary>
        /// Mirror of EditValue; setting it pushes the value back into EditValue and so into a
        /// two-way binding.
        /// </summary>
        public static readonly DependencyProperty InternalPasswordProperty =
            DependencyProperty.Register("InternalPassword", typeof(string), typeof(PasswordBoxWithReveal),
                new PropertyMetadata(string.Empty, OnInternalPasswordChanged));

        /// <summary>
        /// Defaults to false; each change moves focus, as OnIsRevealedChanged shows.
        /// </summary>
        public static readonly DependencyProperty IsRevealedProperty =
            DependencyProperty.Register("IsRevealed", typeof(bool), typeof(PasswordBoxWithReveal),
                new PropertyMetadata(false, OnIsRevealedChanged));

        /// <summary>
        /// The default comes from the localized resources and is read once, when the property is
        /// registered.
        /// </summary>
        public static readonly DependencyProperty RevealTooltipProperty =
            DependencyProperty.Register("RevealTooltip", typeof(string), typeof(PasswordBoxWithReveal),
                new PropertyMetadata(DocuBoard.WPF.Resources.LocalizedStrings.WpGlobal_Passwort_anzeigen));

        /// <summary>
        /// Defaults to true, so a control that does not set it has the flag on.
        /// </summary>
        public static readonly DependencyProperty ShowCapsLockWarningToolTipProperty =
            DependencyProperty.Register("ShowCapsLockWarningToolTip", typeof(bool), typeof(PasswordBoxWithReveal),
                new PropertyMetadata(true));

        //================================================================
        //= CLR Wrappers
        //================================================================

        public string EditValue
        {
            get => (string)GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }

        public string InternalPassword
        {
            get => (string)GetValue(InternalPasswordProperty);
            set => SetValue(InternalPasswordProperty, value);
        }

        public bool IsRevealed
        {
            get => (bool)GetValue(IsRevealedProperty);
            set => SetValue(IsRevealedProperty, value);
        }

        public string RevealTooltip
        {
            get => (string)GetValue(RevealTooltipProperty);
            set => SetValue(RevealTooltipProperty, value);
        }

        public bool ShowCapsLockWarningToolTip
        {
            get => (bool)GetValue(ShowCapsLockWarningToolTipProperty);
            set => SetValue(ShowCapsLockWarningToolTipProperty, value);
        }

        //================================================================
        //= Internal State
        //================================================================

        private bool _isUpdating;

        //================================================================
        //= Constructor
        //================================================================

        public PasswordBoxWithReveal()
        {
            InitializeComponent();
        }

        //================================================================
        //= Callbacks
        //================================================================

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (PasswordBoxWithReveal)d;
            // Re-entry guard: when this change came from InternalPassword, copying back is
            // skipped.
            if (control._isUpdating) return;

            control._isUpdating = true;
            // Null maps to empty, so InternalPassword is never null after a sync. For example,
            // setting EditValue to "a" sets InternalPassword to "a", whose callback sees the flag
            // and returns.
            control.InternalPassword = e.NewValue as string ?? string.Empty;
            // Clearing the flag right away lets a later outside change to either property sync
            // again.
            control._isUpdating = false;
        }

        private static void OnInternalPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (PasswordBoxWithReveal)d;
            if (control._isUpdating) return;

            control._isUpdating = true;
            // Same guard in the opposite direction; a null here becomes an empty EditValue.
            control.EditValue = e.NewValue as string ?? string.Empty;
            control._isUpdating = false;
        }

        private static void OnIsRevealedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (PasswordBoxWithReveal)d;
            // Revealing moves focus to ClearTextBox and hiding moves it back to PasswordTextBox,
            // so typing continues in the other input.
            if ((bool)e.NewValue)
            {
                control.ClearTextBox.Focus();
            }
            else
            {
                control.PasswordTextBox.Focus();
            }
        }

        private void RevealButton_Click(object sender, RoutedEventArgs e)
        {
            IsRevealed = !IsRevealed;
        }

        private void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
        }
    }
}
