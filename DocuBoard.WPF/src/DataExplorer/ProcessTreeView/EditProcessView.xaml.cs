/*
 * Lets the user confirm or cancel the process edit from the keyboard: Return calls Save on the
 * bound view model when it allows saving, and Escape calls Abort.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.DataExplorer.ProcessTreeView
{
    public partial class EditProcessView : UserControl
    {
        /// <summary>
        /// The as-cast yields null when DataContext holds any other type.
        /// </summary>
        public EditProcessViewModel ViewModel => DataContext as EditProcessViewModel;

        public EditProcessView()
        {
            InitializeComponent();
        }

        private void EditProcessView_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && ViewModel.CanSave)
            {
                // Return saves only when CanSave allows it; ViewModel must be set or this throws.
                ViewModel.Save();
            }

            // Escape aborts without any check like CanSave.
            if(e.Key == Key.Escape)
            {
                ViewModel.Abort();
            }
        }
    }
}
