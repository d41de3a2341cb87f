/*
 * Backs a dialog that either creates a new credential in a group or edits an existing one. Before
 * showing it, the caller either calls InitializeCreateNew with the target group id or awaits
 * InitializeEdit with the credential. Whether _credential is null afterwards decides if SaveEdit
 * adds a credential or updates one on the server. The text fields bind to the Edit* properties,
 * and both commands set WasSaved before closing so the caller can tell a save from a cancel.
 */
using System;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.PasswordManaging;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.PleasantPasswordServerControl.UI.EditCreate
{
    public class EditCreateWindowViewModel : Screen
    {
        private readonly ClientManaging _clientManager;
        private readonly IMessageManager _messageManager;
        private UICredential _credential;
        private string _editNotes;
        private string _editPassword;
        private string _editRepeat;
        private string _editTitle;
        private string _editUrl;
        private string _editUsername;
        private Guid _groupGuid;
        private bool _passwordIsVisible;
        /// <summary>
        /// Set true by any real change to EditPassword; SaveEdit compares the password with
        /// EditRepeat only while this is true.
        /// </summary>
        private bool _passwordWasModifed;
        private bool _wasSaved;

        public EditCreateWindowViewModel(ClientManaging clientManager)
        {
            _clientManager = clientManager;
            _messageManager = Caliburn.Micro.IoC.Get<IMessageManager>();
            InitializeCommands();
        }

        //Commands
        public ICommand SaveEditCommand { get; private set; }

        public ICommand CancelEditCommand { get; private set; }

        /// <summary>
        ///     Used to determine if the Save Button was clicked
        /// </summary>
        public bool WasSaved { get => _wasSaved; private set => Set(ref _wasSaved, value); }

        //Properties
        public string EditPassword
        {
            get => _editPassword;
            set
            {
                // Set returns false when the value is unchanged, so writing the same password
                // again does not count as a modification.
                if (Set(ref _editPassword, value))
                {
                    _passwordWasModifed = true;
                    NotifyOfPropertyChange(nameof(EditPassword));
                }
            }
        }

        public string EditRepeat { get => _editRepeat; set => Set(ref _editRepeat, value); }

        public string EditTitle { get => _editTitle; set => Set(ref _editTitle, value); }

        public string EditNotes { get => _editNotes; set => Set(ref _editNotes, value); }

        public string EditUsername { get => _editUsername; set => Set(ref _editUsername, value); }

        public string EditUrl { get => _editUrl; set => Set(ref _editUrl, value); }

        public bool PasswordIsVisible { get => _passwordIsVisible; set => Set(ref _passwordIsVisible, value); }

        public void InitializeCreateNew(Guid groupGuid)
        {
            _groupGuid = groupGuid;
            DisplayName = LocalizedStrings.EditCreateWindowViewModel_AddEntry;
        }

        public async Task InitializeEdit(UICredential credential)
        {
            _credential = credential;
            DisplayName = LocalizedStrings.EditCreateWindowViewModel_EditEntry;
            EditTitle = _credential.Title;
            EditUsername = _credential.Username;
            EditPassword = await Task.Run(() =>
            {
                return _clientManager.GetCredentialPassword(credential.Id);
            });
            // Loading the stored password went through the EditPassword setter and raised the
            // modified flag. Clearing it lets an untouched password be saved without filling
            // EditRepeat.
            _passwordWasModifed = false;
            EditUrl = _credential.Url;
            EditNotes = _credential.Notes;
        }

        private void InitializeCommands()
        {
            SaveEditCommand = new DelegateCommand(SaveEdit);
            CancelEditCommand = new DelegateCommand(CancelEdit);
        }

        private void CancelEdit()
        {
            _wasSaved = false;
            TryCloseAsync();
        }

        private void SaveEdit()
        {
            // The repeat check applies only to a changed password entered while hidden. With
            // PasswordIsVisible true the typed text is shown, so EditRepeat is ignored.
            if (_passwordWasModifed && !PasswordIsVisible && EditPassword != EditRepeat)
            {
                _messageManager.Show(LocalizedStrings.EditCreateWindowViewModel_PasswordDidNotMatch, LocalizedStrings.Warning, MessageBoxButton.OK, MessageBoxImage.None);
                return;
            }

            if (_credential == null)
            {
                // In this branch _credential is null, so the id is always a new Guid and the group
                // is always the one given to InitializeCreateNew.
                CredentialManaging.AddCredential(_credential?.Id ?? Guid.NewGuid(), _clientManager.Client, _credential?.GroupGuid ?? _groupGuid,
                EditTitle, EditUsername, EditPassword, EditUrl, EditNotes);
            }
            else
            {
                // The edits are copied into the existing UICredential first, because
                // GetSCredential converts that object for the server update.
                _credential.Title = EditTitle;
                _credential.Username = EditUsername;
                _credential.Password = EditPassword;
                _credential.Url = EditUrl;
                _credential.Notes = EditNotes;
                CredentialManaging.UpdateCredential(_credential.GetSCredential(), _clientManager.Client);
            }

            _wasSaved = true;
            TryCloseAsync();
        }
    }
}
