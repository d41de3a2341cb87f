/*
 * Code-behind for the org-unit management view. The Return key runs the view model's Save, and a
 * flag lets only one save run at a time.
 */
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.OrgUnitMangement
{
    public partial class OrgUnitMangementView : UserControl
    {
        public OrgUnitMangementView()
        {
            InitializeComponent();
        }

        public OrgUnitMangementViewModel ViewModel => DataContext as OrgUnitMangementViewModel;

        private bool _isSaving;

        /// <summary>
        /// Return triggers Save when CanSave allows it and no save is running.
        /// </summary>
        private void OrgUnitMangementView_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && !_isSaving && ViewModel.CanSave)
            {
                // The flag is set before the save starts and cleared in SaveOnceAsync's finally
                // block. Further Return presses are ignored until that save ends, even if it
                // fails.
                _isSaving = true;
                SaveOnceAsync().Forget();
            }
        }

        private async Task SaveOnceAsync()
        {
            try
            {
                await ViewModel.Save();
            }
            finally
            {
                _isSaving = false;
            }
        }
    }
}
