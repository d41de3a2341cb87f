using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.OrgUnitMangement
{
    public partial class EditOrgUnitMangementView : UserControl
    {
        public EditOrgUnitMangementView()
        {
            InitializeComponent();
        }

        public EditOrgUnitMangementViewModel ViewModel => DataContext as EditOrgUnitMangementViewModel;

        private bool _isSaving;

        /// <summary>
        /// Pressing Return saves as if the save button were pressed, only when CanSave is true
        /// and no save is running.
        /// </summary>
        private void EditOrgUnitMangementView_OnKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Return && !_isSaving && ViewModel.CanSave)
            {
                // Forget drops the task, so an exception from Save is not seen here.
                SaveOnceAsync().Forget();
            }
        }

        private async Task SaveOnceAsync()
        {
            _isSaving = true;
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
