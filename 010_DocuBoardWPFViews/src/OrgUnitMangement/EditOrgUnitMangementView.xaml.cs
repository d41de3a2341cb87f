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

        /// <summary>
        /// Pressing Return saves as if the save button were pressed, even when CanSave is false.
        /// </summary>
        private void EditOrgUnitMangementView_OnKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Return)
            {
                // Forget drops the task, so an exception from Save is not seen here.
                ViewModel.Save().Forget();
            }
        }
    }
}
