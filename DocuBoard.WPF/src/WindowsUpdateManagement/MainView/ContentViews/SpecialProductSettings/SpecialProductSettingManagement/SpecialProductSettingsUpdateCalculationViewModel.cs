/*
 * Lists the Windows updates affected by the special product selected in a parent management view
 * model. Initialize stores the parent. SetUpdates rebuilds Updates from the parent's
 * SelectedSpecialProductModel each time it is called. The list therefore reflects the selection
 * only as of the last call.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.WinUpdate;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement
{
    public class SpecialProductSettingsUpdateCalculationViewModel : Screen
    {
        private ObservableCollection<WinUpdateInformationModel> _updates;
        private SpecialProductSettingsManagementViewModel _parentManagementViewModel;

        public ObservableCollection<WinUpdateInformationModel> Updates
        {
            get => _updates;
            set => Set(ref _updates, value);
        }

        public SpecialProductSettingsManagementViewModel ParentManagementViewModel
        {
            get => _parentManagementViewModel;
            set => Set(ref _parentManagementViewModel, value);
        }

        public SpecialProductSettingsUpdateCalculationViewModel()
        {
            Updates = new ObservableCollection<WinUpdateInformationModel>();
        }

        public void Initialize(SpecialProductSettingsManagementViewModel parent)
        {
            // Must run before SetUpdates, which reads the parent through
            // ParentManagementViewModel.
            _parentManagementViewModel = parent;
        }

        public void SetUpdates()
        {
            // Clearing first means that with no product selected the list ends empty, not showing
            // the previous product's updates.
            Updates.Clear();
            if (ParentManagementViewModel.SelectedSpecialProductModel == null)
                return;
            // For example, a product whose GetAffectedUpdates returns three updates leaves exactly
            // those three rows after the clear.
            var updates = ParentManagementViewModel.SelectedSpecialProductModel.GetAffectedUpdates();
            Updates.AddRange(updates);
        }

        private async Task TriggerInfinityAutoRefresh()
        {
            while (true)
            {
                await Task.Delay(new TimeSpan(0, 1, 0));
                SetUpdates();
            }
        }
    }
}
