/*
 * Backs a modal picker in which the user chooses one Windows update category. The caller fills the
 * list through Initialize, shows the screen, and reads SelectedCategory once it closes. The dialog
 * result tells how it closed: true from AcceptCommand, false from CloseCommand.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement.SettingsDialog
{
    public class CategorySelectionViewModel : Screen
    {
        private ObservableCollection<AssetManagementWindowsUpdateCategoryDTO> _categories;
        private AssetManagementWindowsUpdateCategoryDTO _selectedCategory;

        public ObservableCollection<AssetManagementWindowsUpdateCategoryDTO> Categories
        {
            get => _categories;
            set => Set(ref _categories, value);
        }

        public AssetManagementWindowsUpdateCategoryDTO SelectedCategory
        {
            get => _selectedCategory;
            set => Set(ref _selectedCategory, value);
        }

        public ICommand AcceptCommand { get; }

        public ICommand CloseCommand { get; }
        
        public CategorySelectionViewModel()
        {
            DisplayName = LocalizedStrings.ApprovalPolicySettingsView_Kategorien;
            Categories = new ObservableCollection<AssetManagementWindowsUpdateCategoryDTO>();
            // CanAccept gates this command, so the accept path is offered only while a category is
            // selected.
            AcceptCommand = new AsyncCommand(Accept, CanAccept);
            CloseCommand = new AsyncCommand(Close);
        }

        /// <summary>
        /// Appends to the existing collection instead of replacing it, so a second call keeps the
        /// earlier entries and may list duplicates. It returns this so that construction and
        /// initialization chain in one expression.
        /// </summary>
        public CategorySelectionViewModel Initialize(List<AssetManagementWindowsUpdateCategoryDTO> categories)
        {
            Categories.AddRange(categories);
            return this;
        }
        
        private bool CanAccept()
        {
            return SelectedCategory != null;
        }

        private async Task Accept()
        {
            // true becomes the dialog result seen by the code that showed this screen; Close
            // passes false for a dismissal.
            await TryCloseAsync(true);
        }

        private async Task Close()
        {
            await TryCloseAsync(false);
        }
    }
}
