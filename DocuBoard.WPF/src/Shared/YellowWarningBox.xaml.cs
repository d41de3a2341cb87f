/*
 * Warning box control whose Text and ShowWarning are bindable dependency properties with defaults.
 * It has no callbacks and no logic beyond loading its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Shared
{
    /// <summary>
    /// Interaktionslogik für YellowWarningBox.xaml
    /// </summary>
    public partial class YellowWarningBox : UserControl
    {
        //================================================================
        //= Dependency Properties
        //================================================================

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(YellowWarningBox),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Defaults to true, so a box that does not set ShowWarning starts with the flag on.
        /// </summary>
        public static readonly DependencyProperty ShowWarningProperty =
            DependencyProperty.Register("ShowWarning", typeof(bool), typeof(YellowWarningBox),
                new PropertyMetadata(true));

        //================================================================
        //= CLR Wrappers
        //================================================================

        public string Text
        {
            // The wrapper only forwards to the dependency property, so bindings and styles that
            // write TextProperty directly bypass this setter.
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool ShowWarning
        {
            get => (bool)GetValue(ShowWarningProperty);
            set => SetValue(ShowWarningProperty, value);
        }

        //================================================================
        //= Constructor
        //================================================================

        public YellowWarningBox()
        {
            InitializeComponent();
        }
    }
}
