/*
 * Backs a dialog that creates a new credential group on the server. The caller passes the parent
 * group id through CreateInitialize before showing it. Saving sends EditName and EditNotes to
 * CredentialManaging.AddCredentialGroup under that parent, keeps the returned group in SavedGroup
 * and closes; cancelling only closes. WasSaved lets the caller tell the two outcomes apart.
 */
using System;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.PasswordManaging;
using PassMan.Client.ServiceModels;

namespace DocuBoard.WPF.Views.PleasantPasswordServerControl.UI.EditGroup
{
    public class EditGroupNameWindowViewModel : Screen
    {
        private readonly ClientManaging _clientManager;
        private string _editName;
        private string _notes;
        private Guid _parentGroupId;
        private UiCredentialGroup _parentGroup;

        public EditGroupNameWindowViewModel(ClientManaging clientManager)
        {
            _clientManager = clientManager;
            // The title is always the add-group text, since this dialog only ever creates groups.
            DisplayName = LocalizedStrings.EditGroupNameWindowViewModel_AddGroup;
            InitializeCommands();
        }

        private void InitializeCommands()
        {
            SaveEditNameCommand = new DelegateCommand(SaveEditName);
            CancelEditNameCommand = new DelegateCommand(CancelEditName);
        }

        /// <summary>
        /// Must run before saving; otherwise _parentGroupId keeps its default Guid.Empty and the
        /// group is created under that id.
        /// </summary>
        public void CreateInitialize(Guid parentGroupId, UiCredentialGroup parentGroup = null)
        {
            _parentGroupId = parentGroupId;
            _parentGroup = parentGroup;
        }

        //Commands
        public ICommand SaveEditNameCommand { get; private set; }

        public ICommand CancelEditNameCommand { get; private set; }

        /// <summary>
        ///     Used to determine if the Save Button was clicked
        /// </summary>
        public bool WasSaved { get; private set; }

        /// <summary>
        ///     The Group saved on the server
        /// </summary>
        public SCredentialGroup SavedGroup { get; private set; }

        //Properties
        public string EditName { get => _editName; set => Set(ref _editName, value); }

        public string EditNotes { get => _notes; set => Set(ref _notes, value); }

        private void SaveEditName()
        {
            WasSaved = true;
            // SavedGroup holds whatever the server call returns and stays null after a cancel.
            SavedGroup = CredentialManaging.AddCredentialGroup(_parentGroupId, _clientManager.Client, EditName, EditNotes);
            TryCloseAsync();
        }

        private void CancelEditName()
        {
            WasSaved = false;
            TryCloseAsync();
        }
    }
}
