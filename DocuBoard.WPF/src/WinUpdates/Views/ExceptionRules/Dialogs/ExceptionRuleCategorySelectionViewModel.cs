/*
 * Runs a dialog in which the user picks one Windows Update category. Initialize fills the list and
 * returns the same instance so the call can be chained. Accept closes the screen with true and
 * Close closes it with false, both through TryCloseAsync, and SelectedCategory keeps the choice
 * afterwards.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WinUpdates.Views.ExceptionRules.Dialogs
{
    public class ExceptionRuleCategorySelectionViewModel : Screen
    {
        private ObservableCollection<WindowsUpdateCategoryDTO> _categories;
        private WindowsUpdateCategoryDTO _selectedCategory;

        public ExceptionRuleCategorySelectionViewModel()
        {
            DisplayName = LocalizedStrings.ApprovalPolicySettingsView_Kategorien;

            Categories = new ObservableCollection<WindowsUpdateCategoryDTO>();

            // Accept is gated by CanAccept, so it can only run while a category is selected.
            AcceptCommand = new AsyncCommand(Accept, CanAccept);
            CloseCommand = new AsyncCommand(Close);
        }

        public ObservableCollection<WindowsUpdateCategoryDTO> Categories
        {
            get => _categories;
            set { this.Set(ref _categories, value); }
        }

        public WindowsUpdateCategoryDTO SelectedCategory
        {
            get => _selectedCategory;
            set { this.Set(ref _selectedCategory, value); }
        }

        public ICommand AcceptCommand { get; }

        public ICommand CloseCommand { get; }

        /// <summary>
        /// Adds to whatever Categories already holds, so calling this twice lists the categories
        /// twice.
        /// </summary>
        public ExceptionRuleCategorySelectionViewModel Initialize(List<WindowsUpdateCategoryDTO> categories)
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
            await TryCloseAsync(true);
        }

        private async Task Close()
        {
            await TryCloseAsync(false);
        }
    }
}
