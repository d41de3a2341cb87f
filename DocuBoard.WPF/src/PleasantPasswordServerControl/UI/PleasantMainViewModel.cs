/*
 * View model that connects to a password server and shows its folders as a tree of
 * UiCredentialGroup nodes. It loads each group's credentials lazily and lets the user add, edit
 * and delete groups and credentials through dialogs. Initialize must run first: it stores the
 * settings and goes through ActMainGroup to SetClientManaging, which connects and builds the tree
 * once until Refresh clears _isLoaded. Assigning SelectedItem starts loading that group's
 * credentials. After a dialog saves or a delete runs, HasCredentialsLoaded is reset so
 * UpdateCurrentCredentials fetches fresh data. UICredential wraps a server SCredential and copies
 * its fields into bindable properties and back.
 */
using Caliburn.Micro;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.PasswordManaging;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.UI.EditCreate;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.UI.EditGroup;
using DevExpress.Mvvm.Native;
using PassMan.Client;
using PassMan.Client.ServiceModels;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.PleasantPasswordServerControl.UI
{
    public sealed class PleasantMainViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;
        private string _credentialsLoadingText;
        private string _editCreateText;
        private bool _isCredentialsLoading;
        private bool _isRibbonPageVisible;
        private bool _loading;
        private List<UiCredentialGroup> _mainGroup;
        private PleasantPasswordServerSettings _pleasantPasswordServerSettings;
        private UICredential _selectedCredential;
        private UiCredentialGroup _selectedItem;
        private bool _isLoaded;

        /// <summary>
        /// Created by SetClientManaging; stays null until a connection attempt has been made, and
        /// the credential helpers return early while it is null.
        /// </summary>
        public ClientManaging ClientManager;
        /// <summary>
        /// Customer number inserted into the "xxxCustomeridxxx" placeholder of the customer
        /// identification note.
        /// </summary>
        private int _customerI3D;

        public PleasantMainViewModel(IMessageManager messageManager, IWindowManager windowManager)
        {
            _messageManager = messageManager;
            _windowManager = windowManager;
        }

        private PleasantPasswordServerSettings PleasantPasswordServerSettings
        {
            get => _pleasantPasswordServerSettings;
            // Notify of the main group as well as this contains the credentials too, because if
            // the Pleasant settings are changed, they must be overridden too
            set
            {
                _pleasantPasswordServerSettings = value;
                NotifyOfPropertyChange(() => MainGroup);
            }
        }
        public bool InitializeWasCalled { get; private set; }
        /// <summary>
        /// Does nothing without a selected group or a client. It only hits the server when the
        /// group's credentials are not loaded yet, and it clears the loading indicator in both
        /// cases.
        /// </summary>
        private async Task UpdateCurrentCredentials()
        {
            if (_selectedItem == null || ClientManager == null)
            {
                return;
            }

            if (!SelectedItem.HasCredentialsLoaded)
            {
                IsCredentialsLoading = true;
                CredentialsLoadingText = "Lade Zugangsdaten";
                await SelectedItem.LoadCredentials(ClientManager);
            }

            IsCredentialsLoading = false;
        }

        /// <summary>
        /// The customer number is stored before the settings because SetClientManaging substitutes
        /// it into the identification note. InitializeWasCalled becomes true even when the returned
        /// result is an error.
        /// </summary>
        public async Task<Result> Initialize(string server, int port, string rootGroupName, string username, string password, Guid rootfolderguid, string CustomerIdentifikation, int customerI3D)
        {
            _customerI3D = customerI3D;
            PleasantPasswordServerSettings = new PleasantPasswordServerSettings(server, port, rootGroupName, username, password, rootfolderguid, CustomerIdentifikation);
            
            var returnValue = await ActMainGroup();
            InitializeWasCalled = true;

            return returnValue;
        }

        /// <summary>
        /// PleasantPasswordServerSettings.IsValid returns null for valid settings and a message
        /// otherwise. An invalid message is shown to the user, and an error with empty text is
        /// returned.
        /// </summary>
        private async Task<Result> ActMainGroup()
        {
            if (PleasantPasswordServerSettings == null)
            {
                return Result.AsError("Initialize wurde nicht aufgerufen");
            }

            if (PleasantPasswordServerSettings.IsValid() != null)
            {
                _messageManager.Show(PleasantPasswordServerSettings.IsValid(), "WARNUNG");
                return Result.AsError("");
            }

            // Loading wraps only the connect-and-build step, so the busy indicator clears even
            // when the step returns an error result.
            Loading = true;
            var result = await SetClientManaging(PleasantPasswordServerSettings);
            Loading = false;
            
            return result;
        }

        /// <summary>
        /// Copies the secure string into an unmanaged Unicode buffer, reads it back as a managed
        /// string, and zeroes and frees the buffer in finally, even when reading fails.
        /// </summary>
        private string SecureStringToString(SecureString value)
        {
            var valuePtr = IntPtr.Zero;
            try
            {
                valuePtr = Marshal.SecureStringToGlobalAllocUnicode(value);
                return Marshal.PtrToStringUni(valuePtr);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
            }
        }

        private async Task<Result> SetClientManaging(PleasantPasswordServerSettings settings)
        {
            // Everything below runs once per load; Refresh clears _isLoaded to force a new
            // connection and a new tree.
            if (!_isLoaded) // this check ensures that it doesnt execute on every form load
            {
                // Replace removes every occurrence of the marker, and the cleaned value is written
                // back into the settings, so later calls see the stripped server name; for example
                // "**REM**host" becomes "host".
                if (settings.Server.StartsWith(@"**REM**"))
                {
                    settings.Server = settings.Server.Replace(@"**REM**", "");
                }

                ClientManager = new ClientManaging(settings.Server, settings.Port, settings.Username,
                    settings.SecurePassword);

                // A null Client means the connection failed; the manager's failure message becomes
                // the error text.
                if (ClientManager.Client == null)
                {
                    return Result.AsError($"{ClientManager.ConnectionFailedMessage}");
                }

                var foundGuid = new Guid();

                // A missing root folder id is taken from the server and stored in the settings, so
                // the group search and group creation below have a parent to work from.
                if (settings.RootFolderGuid == Guid.Empty)
                {
                    settings.RootFolderGuid = ClientManager.GetRootGuid();

                }
                // With a group name configured, the children of the root folder are searched for
                // the note that identifies this customer; for example "cust-xxxCustomeridxxx" with
                // customer number 42 is searched as "cust-42".
                if (!string.IsNullOrWhiteSpace(settings.RootGroupName))
                {
                    foundGuid = await ClientManaging.GetChildGuidFromNote(settings.CustomerIdentification.Replace("xxxCustomeridxxx", _customerI3D.ToString()),
                        new UiCredentialGroup(ClientManager.Client, settings.RootFolderGuid, parentGroup: null));
                }
                else
                {
                    foundGuid = ClientManager.GetRootGuid();
                }

                // No matching folder was found, so the user is asked whether to create it under
                // the root folder.
                if (foundGuid == Guid.Empty)
                {
                    var result = _messageManager.Show(
                        $"Der Ordner '{settings.RootGroupName}'\nfür ihr Schlüsselpasswordmanagement konnte nicht gefunden werden.\n\nSoll dieser erstellt werden?",
                        "Schlüsselpasswordmanagement", MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (result == MessageBoxResult.Yes)
                    {
                        var viewModel = new EditGroupNameWindowViewModel(ClientManager);
                        viewModel.CreateInitialize(settings.RootFolderGuid, null);
                        viewModel.EditName = settings.RootGroupName;
                        viewModel.EditNotes = settings.CustomerIdentification.Replace("xxxCustomeridxxx", _customerI3D.ToString());
                        // The group is saved directly, without showing the dialog; a failed save
                        // leaves SavedGroup null, and the id falls back to Guid.Empty.
                        viewModel.SaveEditNameCommand.Execute(null);
                        foundGuid = viewModel.SavedGroup?.Id ?? Guid.Empty;
                    }
                    else
                    {
                        // Declining returns success without setting _isLoaded, so the next load
                        // asks again.
                        return Result.AsSuccess(null);
                    }
                }

                var tempCredGroup = new UiCredentialGroup(ClientManager.Client, foundGuid, null);
                tempCredGroup.IsExpanded = true;
                // Expands all descendants of the found group. The returned task is not awaited,
                // but the method contains no real asynchronous work and finishes before this call
                // returns.
                _ = InitializeAllChildren(tempCredGroup.Childs.ToList());
                MainGroup = new List<UiCredentialGroup> { tempCredGroup };
                // Assigning SelectedItem starts loading the found group's credentials.
                SelectedItem = tempCredGroup;

                // The displayed roots are then replaced by the groups carrying this customer's
                // identification note, and any of them whose id equals the root folder id is
                // expanded.
                MainGroup = SelectedItem.GetGroupWithIdentifierNote(settings.CustomerIdentification.Replace("xxxCustomeridxxx", _customerI3D.ToString())).ToList();
                MainGroup.Where(x => x.Id == settings.RootFolderGuid).ForEach(x => x.IsExpanded = true);

                _isLoaded = true;
            }

            return Result.AsSuccess(null);

        }

        /// <summary>
        /// Walks the tree depth first and expands every node. It iterates over a ToList copy of
        /// each Childs collection rather than the live collection.
        /// </summary>
        public async Task InitializeAllChildren(List<UiCredentialGroup> group)
        {
            foreach (var childItem in group)
            {
                childItem.IsExpanded = true;
                if (childItem.Childs.Any())
                {
                    await InitializeAllChildren(childItem.Childs.ToList());
                }
            }
        }

        /// <summary>
        /// Loads the newly selected group's credentials unless they are already cached on the
        /// group.
        /// </summary>
        private async Task OnSelectedItemChanged()
        {
            if (!SelectedItem.HasCredentialsLoaded)
            {
                await SelectedItem.LoadCredentials(ClientManager);
            }
        }

        /// <summary>
        /// Forces a reconnect and tree rebuild by clearing the once-only guard; the result of the
        /// load is discarded.
        /// </summary>
        public override async void Refresh()
        {
            _isLoaded = false;
            await ActMainGroup();
        }

        private async Task CredentialAdd()
        {
            if (SelectedItem == null)
            {
                _messageManager.Show("Schlüssel wählen!", "WARNUNG", MessageBoxButton.OK);
                return;
            }

            var viewModel = new EditCreateWindowViewModel(ClientManager);
            // The new credential is created inside the currently selected group.
            viewModel.InitializeCreateNew(SelectedItem.Id);

            var setting = Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(537, 293, 400, 260);
            await _windowManager.ShowDialogAsync(viewModel, null, setting);

            // A cancelled dialog leaves the cached credentials untouched; after a save, the cache
            // flag is cleared so the list reloads from the server.
            if (!viewModel.WasSaved)
            {
                return;
            }

            SelectedItem.HasCredentialsLoaded = false;
            await UpdateCurrentCredentials();
        }

        private async Task CredentialDelete()
        {

            if (SelectedCredential == null)
            {
                _messageManager.Show("Schlüssel wählen!", "WARNUNG", MessageBoxButton.OK);
                return;
            }

            // Deletes on the server only after confirmation, then clears the cache flag and
            // reloads the credentials of the current group.
            if (_messageManager.Show("\n'" + SelectedCredential.Title + "'" + " wirklich löschen?", "Warnung",
                    MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                ClientManager.Client.DeleteCredential(SelectedCredential.Id);
                SelectedItem.HasCredentialsLoaded = false;
                await UpdateCurrentCredentials();
            }
        }

        /// <summary>
        /// Public, unlike its siblings. With no credential selected it returns silently instead of
        /// warning.
        /// </summary>
        public async Task CredentialEdit()
        {
            if (_selectedCredential == null)
            {
                return;
            }

            var viewModel = new EditCreateWindowViewModel(ClientManager);
            await viewModel.InitializeEdit(SelectedCredential);

            var setting = Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(537, 293, 400, 260);
            await _windowManager.ShowDialogAsync(viewModel, null, setting);
            if (!viewModel.WasSaved)
            {
                return;
            }

            SelectedItem.HasCredentialsLoaded = false;
            await UpdateCurrentCredentials();
        }

        private void GroupDelete()
        {
            if (SelectedItem == null)
            {
                _messageManager.Show("Schlüssel wählen!", "WARNUNG", MessageBoxButton.OK);
                return;
            }

            // A group without a parent is the displayed root and cannot be deleted.
            if (SelectedItem.Parent == null)
            {
                _messageManager.Show("Ordner kann nicht gelöscht werden!", "WARNUNG", MessageBoxButton.OK);
                return;
            }

            if (_messageManager.Show("\n'" + SelectedItem.Name + "'" + " wirklich löschen?", "Warnung",
                    MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // After deleting on the server, selection moves to the parent first, which starts
                // the parent's credential load. The deleted node is then removed from the parent's
                // children locally, without rebuilding the tree.
                ClientManager.Client.DeleteCredentialGroup(SelectedItem.Id);
                var deletedItem = SelectedItem;
                SelectedItem = SelectedItem.Parent;
                if (SelectedItem == null)
                {
                    return;
                }
                SelectedItem.Childs.Remove(deletedItem);

                
                _ = UpdateCurrentCredentials();
            }
        }

        /// <summary>
        /// True only while a group is selected.
        /// </summary>
        private bool CanAddGroup()
        {
            if (SelectedItem == null)
            {
                return false;
            }
            return true;
        }

        private async Task AddGroup()
        {
            if (SelectedItem == null)
            {
                return;
            }

            var viewModel = new EditGroupNameWindowViewModel(ClientManager);
            // The selected group is passed as the parent of the new group.
            viewModel.CreateInitialize(SelectedItem.Id, SelectedItem);

            var setting = Zenvirix.MVVM.Util.Implementations.Manager.WindowSettings.WithSize(300, 118, 250, 118);
            await _windowManager.ShowDialogAsync(viewModel, null, setting);

            if (!viewModel.WasSaved)
            {
                return;
            }

            // The saved group is inserted into the local tree and its parent expanded, so no
            // reload from the server is needed.
            SelectedItem.Childs.Add(new UiCredentialGroup(ClientManager.Client, viewModel.SavedGroup, SelectedItem));
            SelectedItem.IsExpanded = true;
        }
        #region Properties
        public string CredentialsLoadingText
        {
            get => _credentialsLoadingText;
            set => Set(ref _credentialsLoadingText, value);
        }

        public bool IsCredentialsLoading
        {
            get => _isCredentialsLoading;
            set => Set(ref _isCredentialsLoading, value);
        }

        public bool IsRibbonPageVisible
        {
            get => _isRibbonPageVisible;
            set
            {
                _isRibbonPageVisible = value;
                NotifyOfPropertyChange(nameof(IsRibbonPageVisible));
            }
        }

        public List<UiCredentialGroup> MainGroup
        {
            get => _mainGroup;
            set
            {
                _mainGroup = value;
                NotifyOfPropertyChange(nameof(MainGroup));
            }
        }

        /// <summary>
        /// Besides notifying, the setter starts OnSelectedItemChanged and UpdateCurrentCredentials
        /// without awaiting them. It also raises IsItemSelected so bindings to it refresh.
        /// </summary>
        public UiCredentialGroup SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                var task = OnSelectedItemChanged();
                NotifyOfPropertyChange(nameof(SelectedItem));
                NotifyOfPropertyChange(() => IsItemSelected);
                _ = UpdateCurrentCredentials();
            }
        }

        public UICredential SelectedCredential
        {
            get => _selectedCredential;
            set
            {
                _selectedCredential = value;
                NotifyOfPropertyChange(nameof(SelectedCredential));
                NotifyOfPropertyChange(() => IsCredentialSelected);
            }
        }

        public bool Loading
        {
            get => _loading;
            set
            {
                _loading = value;
                NotifyOfPropertyChange(nameof(Loading));
            }
        }

        /// <summary>
        /// Setting true reassigns the current selection, which reruns the loading in the
        /// SelectedItem setter; setting false clears the selection.
        /// </summary>
        public bool IsItemSelected
        {
            get => SelectedItem != null;
            set => SelectedItem = value ? SelectedItem : null;
        }

        /// <summary>
        /// Setting true keeps the current credential; setting false clears it.
        /// </summary>
        public bool IsCredentialSelected
        {
            get => SelectedCredential != null;
            set => SelectedCredential = value ? SelectedCredential : null;
        }

        public string EditCreateText
        {
            get => _editCreateText;
            set
            {
                _editCreateText = value;
                NotifyOfPropertyChange(nameof(EditCreateText));
            }
        }

        public ICommand CredentialEditCommand { get; }
        public ICommand RefreshCommand { get; }
        public ICommand GroupDeleteCommand { get; }
        public ICommand CredentialDeleteCommand { get; }
        public ICommand CredentialAddCommand { get; }
        public ICommand AddGroupCommand { get; }

        #endregion
    }

    /// <summary>
    /// Bindable form of a server credential. Only the SCredential constructor keeps the wrapped
    /// object, so instances made with the field-by-field constructor return null from
    /// GetSCredential.
    /// </summary>
    public class UICredential
    {
        private readonly SCredential _sCredential;

        public UICredential(
            string title,
            string username,
            string password, 
            string url, 
            string notes, 
            Guid id, 
            Guid grouGuid)
        {
            Title = title;
            Username = username;
            Password = password;
            Url = url;
            Notes = notes;
            Id = id;
            GroupGuid = grouGuid;
        }

        public UICredential(SCredential sc)
        {
            _sCredential = sc;
            Title = sc.Name;
            Username = sc.Username;
            Password = sc.Password;
            Url = sc.Url;
            Notes = sc.Notes;
            Id = sc.Id;
            GroupGuid = sc.GroupId;
        }

        public string Title { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Url { get; set; }
        public string Notes { get; set; }
        public Guid Id { get; set; }
        public Guid GroupGuid { get; set; }
        /// <summary>
        /// Always returns "Fill"; assigned values are discarded.
        /// </summary>
        public string IconColumn
        {
            get { return "Fill"; }
            set => _ = value;
        }

        /// <summary>
        /// Writes the current property values back into the wrapped SCredential and returns that
        /// same instance, ready to be sent to the server.
        /// </summary>
        public SCredential GetSCredential()
        {
            if (_sCredential == null)
            {
                return null;
            }
            _sCredential.Name = Title;
            _sCredential.Username = Username;
            _sCredential.Password = Password;
            _sCredential.Url = Url;
            _sCredential.Notes = Notes;
            _sCredential.Id = Id;
            _sCredential.GroupId = GroupGuid;

            return _sCredential;
        }
    }
}
