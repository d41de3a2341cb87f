using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.DatatypeContentControls
{
    /// <summary>
    /// Interaction logic for ColumnDataTypeNumberSettings.xaml
    /// </summary>
    public partial class ColumnDataTypeNumberSettingsView : UserControl
    {
        public ColumnDataTypeNumberSettingsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keys are compared with inclusive bounds, so D0 to D9 and NumPad0 to NumPad9 are allowed.
        /// Any key held with left Shift is blocked too.
        /// </summary>
        private void UIElement_OnKeyDown(object sender, KeyEventArgs e)
        {
            if ((!(e.Key >= Key.D0 && e.Key <= Key.D9) && !(e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9)) || Keyboard.IsKeyDown(Key.LeftShift))
            {
                e.Handled = true;
            }
        }
    }

    
}
