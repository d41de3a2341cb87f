/*
 * Caliburn screen for entering a process name and description; Save closes it with a true result
 * and Abort closes it with false.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.DataExplorer.ProcessTreeView
{
    public class EditProcessViewModel : Screen
    {
        private string _name;
        private string _description;
        public EditProcessViewModel()
        {
            DisplayName = LocalizedStrings.EditProcessViewModel_EditProcessViewModel_ProzessAnlegen;
        }

        public string Name
        {
            get => _name;
            set
            {
                Set(ref _name, value);
                // Caliburn's Can-prefix convention enables Save from CanSave, so CanSave is
                // re-raised on every name change.
                NotifyOfPropertyChange(() => CanSave);
            }
        }

        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        /// <summary>
        /// A null, empty or whitespace-only name keeps Save disabled.
        /// </summary>
        public bool CanSave => string.IsNullOrWhiteSpace(Name) == false;

        public void Save()
        {
            TryCloseAsync(true);
        }

        public void Abort()
        {
            TryCloseAsync(false);
        }
    }
}
