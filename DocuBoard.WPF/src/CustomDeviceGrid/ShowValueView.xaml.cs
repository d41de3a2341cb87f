/*
 * Code-behind for the value dialog, whose button closes the dialog through its ShowValueViewModel
 * with a result of true.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CustomDeviceGrid
{
    public partial class ShowValueView
    {
        private ShowValueViewModel ViewModel
        {
            get
            {
                // Null when DataContext is not a ShowValueViewModel.
                return DataContext as ShowValueViewModel;
            }
        }

        public ShowValueView()
        {
            InitializeComponent();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            ViewModel.TryCloseAsync(true);
        }
    }
}
