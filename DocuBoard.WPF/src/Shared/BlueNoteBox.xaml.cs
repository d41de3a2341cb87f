/*
 * Code-behind for a user control that exposes two dependency properties, Text defaulting to an
 * empty string and ShowNote defaulting to true, so callers can bind or set them.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Shared
{
    public partial class BlueNoteBox : UserControl
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(BlueNoteBox), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ShowNoteProperty =
            DependencyProperty.Register("ShowNote", typeof(bool), typeof(BlueNoteBox), new PropertyMetadata(true));

        /// <summary>
        /// These wrappers only forward to GetValue and SetValue, so bindings and styles that set
        /// the dependency property directly bypass them.
        /// </summary>
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool ShowNote
        {
            get => (bool)GetValue(ShowNoteProperty);
            set => SetValue(ShowNoteProperty, value);
        }

        public BlueNoteBox()
        {
            InitializeComponent();
        }
    }
}
