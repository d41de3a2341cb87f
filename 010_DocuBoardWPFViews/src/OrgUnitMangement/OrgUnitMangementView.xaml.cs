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

        /// <summary>
        /// Return triggers Save whatever the state of CanSave.
        /// </summary>
        private void OrgUnitMangementView_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // The task is not awaited, so errors from Save do not reach this handler.
                ViewModel.Save().Forget();
            }
        }
    }
}
