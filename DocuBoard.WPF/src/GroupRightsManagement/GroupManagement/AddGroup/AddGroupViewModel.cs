/*
 * Collects a group name in a dialog screen whose Save and Cancel commands close it with a result.
 * The constructor sets the create-mode title and prompt, and SetAsEditGroupViewModel swaps both to
 * rename wording while everything else behaves the same.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.GroupRightsManagement.GroupManagement.AddGroup
{
    /// <summary>
    /// Dialog for entering a group name; closing with true means accept, false means cancel.
    /// </summary>
    public class AddGroupViewModel : Screen
    {
        private string _groupName;

        public AddGroupViewModel()
        {
            DisplayName = LocalizedStrings.AddGroupViewModel_AddGroupViewModel_GruppeAnlegen;
            Action = LocalizedStrings.AddGroupView_HierKönnenSieEineNeueUserGruppeAnlegen;
            // Save is only allowed while the name holds non-whitespace text.
            SaveGroupCommand = new AsyncCommand(SaveGroup, CanSave);
            CancelGroupCommand = new AsyncCommand(CancelGroup);
        }

        /// <summary>
        /// Replaces only the two texts the constructor set; GroupName and both commands work
        /// exactly as in create mode.
        /// </summary>
        public void SetAsEditGroupViewModel()
        {
            DisplayName = LocalizedStrings.ChangeGroupViewModel_ChangeGroup;
            Action = LocalizedStrings.ChangeGroupView_ChangeName;
        }

        public ICommand SaveGroupCommand { get; set; }
        public ICommand CancelGroupCommand { get; set; }

        public string GroupName
        {
            get => _groupName;
            set
            {
                // Skips the notification when the value is unchanged, so listeners see only real
                // edits.
                if (value == _groupName) return;
                _groupName = value;
                NotifyOfPropertyChange(() => GroupName);
            }
        }

        /// <summary>
        /// Holds the localized prompt chosen by the constructor or by SetAsEditGroupViewModel.
        /// </summary>
        private string _action;

        public string Action
        {
            get => _action;
            set => Set(ref _action, value);
        }

        private async Task SaveGroup()
        {
            // The caller reads GroupName after the dialog closes with true.
            await TryCloseAsync(true);
        }

        private bool CanSave()
        {
            // Null, empty and spaces-only names all return false, so a name of "  " keeps Save
            // disabled.
            return !string.IsNullOrWhiteSpace(GroupName);
        }

        private async Task CancelGroup()
        {
            await TryCloseAsync(false);
        }
    }
}
