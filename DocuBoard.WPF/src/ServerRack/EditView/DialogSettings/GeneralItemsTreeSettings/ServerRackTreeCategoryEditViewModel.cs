/*
 * Edits the name of a rack tree category. The constructor copies the category's name into Name.
 * The apply command, enabled only for a non-blank name, writes it back and closes the screen with
 * true; cancel closes with false and leaves the category as it was.
 */
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.GeneralItemsTreeSettings
{
    public class ServerRackTreeCategoryEditViewModel : Screen
    {
        private ServerRackTreeCategoryDTO _category;

        private string _name;

        public override string DisplayName
        {
            get => LocalizedStrings.DeviceUpdateSettingsView_Kategorie;

            set
            {
            }
        }

        public ServerRackTreeCategoryDTO Category
        {
            get => _category;
            set => Set(ref _category, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public ICommand ApplySettingsCommand { get; }
        public ICommand CancelSettingsCommand { get; }

        /// <summary>
        /// Without a category, a new empty DTO is edited and Name stays null, so apply is disabled
        /// until text is typed.
        /// </summary>
        public ServerRackTreeCategoryEditViewModel(ServerRackTreeCategoryDTO category = null)
        {
            if (category == null)
            {
                Category = new ServerRackTreeCategoryDTO();
            }
            else
            {
                Category = category;
                Name = Category.Name;
            }

            ApplySettingsCommand = new DelegateCommand(ApplySettings, CanApply);
            CancelSettingsCommand = new DelegateCommand(CancelSettings);
        }

        public bool CanApply()
        {
            return !string.IsNullOrWhiteSpace(Name);
        }

        public void ApplySettings()
        {
            Category.Name = Name;
            // The close task is not awaited; true is the dialog result the caller sees after
            // apply.
            TryCloseAsync(true);
        }

        public void CancelSettings()
        {
            TryCloseAsync(false);
        }
    }
}
