/*
 * Shows a stored password label in masked form. Whenever DisplayText changes, the callback
 * rebuilds MaskedValue: the part before the last '(' becomes one dot per character and the
 * bracketed suffix is kept. IsRevealed is a plain flag toggled by the button, with no callback of
 * its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Shared
{
    /// <summary>
    /// Interaktionslogik für CustomCategoryPasswordDisplay.xaml
    /// </summary>
    public partial class CustomCategoryPasswordDisplay : UserControl
    {
        //================================================================
        //= Dependency Properties
        //================================================================

        public static readonly DependencyProperty DisplayTextProperty =
            DependencyProperty.Register("DisplayText", typeof(string), typeof(CustomCategoryPasswordDisplay),
                new PropertyMetadata(string.Empty, OnDisplayTextChanged));

        /// <summary>
        /// Written only by OnDisplayTextChanged, so it stays empty until DisplayText first changes.
        /// </summary>
        public static readonly DependencyProperty MaskedValueProperty =
            DependencyProperty.Register("MaskedValue", typeof(string), typeof(CustomCategoryPasswordDisplay),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Starts false; within this class only the button handler below changes it.
        /// </summary>
        public static readonly DependencyProperty IsRevealedProperty =
            DependencyProperty.Register("IsRevealed", typeof(bool), typeof(CustomCategoryPasswordDisplay),
                new PropertyMetadata(false));

        //================================================================
        //= CLR Wrappers
        //================================================================

        public string DisplayText
        {
            get => (string)GetValue(DisplayTextProperty);
            set => SetValue(DisplayTextProperty, value);
        }

        public string MaskedValue
        {
            get => (string)GetValue(MaskedValueProperty);
            set => SetValue(MaskedValueProperty, value);
        }

        public bool IsRevealed
        {
            get => (bool)GetValue(IsRevealedProperty);
            set => SetValue(IsRevealedProperty, value);
        }

        //================================================================
        //= Constructor
        //================================================================

        public CustomCategoryPasswordDisplay()
        {
            InitializeComponent();
        }

        //================================================================
        //= Callbacks
        //================================================================

        private static void OnDisplayTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (CustomCategoryPasswordDisplay)d;
            // Null becomes empty, and surrounding whitespace is trimmed before any length is
            // counted.
            var fullLabel = (e.NewValue as string ?? string.Empty).Trim();
            if (string.IsNullOrEmpty(fullLabel))
            {
                control.MaskedValue = string.Empty;
                return;
            }

            // Only the last '(' splits the label, so earlier brackets are masked as part of the
            // password.
            var labelEndIndex = fullLabel.LastIndexOf('(');
            if (labelEndIndex >= 0)
            {
                var passwordPart = fullLabel.Substring(0, labelEndIndex).TrimEnd();
                var suffixPart = fullLabel.Substring(labelEndIndex).TrimStart();
                // Example: "abc (x)" gives index 4, password "abc" and suffix "(x)", so the result
                // is "●●● (x)". A label that starts with '(' shows only the suffix.
                control.MaskedValue = string.IsNullOrEmpty(passwordPart)
                    ? suffixPart
                    : new string('●', passwordPart.Length) + " " + suffixPart;
                return;
            }

            // With no '(' the whole trimmed label is masked; for example, "abcd" becomes "●●●●".
            control.MaskedValue = new string('●', fullLabel.Length);
        }

        private void RevealButton_Click(object sender, RoutedEventArgs e)
        {
            IsRevealed = !IsRevealed;
        }
    }
}
