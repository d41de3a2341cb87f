/*
 * Shows one server rack as a tree node and hosts its editor. Initialize has to run first: it
 * stores the rack and the customer id and builds the ServerrackEditViewModel exposed as
 * ContentViewModel. The edit command opens a settings dialog and, when the user confirms, swaps in
 * the saved rack and re-initializes that editor. The delete command asks for confirmation, deletes
 * the rack through the server rack service and removes the node from its
 * ServerRackRootTreeItemViewModel ancestor.
 */
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.ServerRack.EditView.MainView;
using Bradefen.Interfaces.Administration.Connections;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.ServerRack
{
    /// <summary>
    /// Represents a server rack tree item.
    /// </summary>
    public class ServerRackTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// The customer id.
        /// </summary>
        private int _customerId;

        /// <summary>
        /// The serverrack.
        /// </summary>
        private ServerRackDTO _serverRack;

        /// <summary>
        /// Initializes a new instance of the <see cref="ServerRackTreeItemViewModel"/> class.
        /// </summary>
        /// <param name="eventAggregator">The eventAggregator.</param>
        public ServerRackTreeItemViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            this.Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Server);

            this.ContextMenu.Add(new MenuItemViewModel(
                this.EditServerRack,
                LocalizedStrings.ServerRackTreeItemViewModel_ServerRackTreeItemViewModel_ServerrackBearbeiten,
                ResourceLinks.Images.EditImage));

            // The delete entry is offered only when the login kind is not Reporting, while the
            // edit entry above is added for every login kind.
            if (TicketManager.LoginKind != WebLoginType.Reporting)
            {
                this.ContextMenu.Add(new MenuItemViewModel(
                    this.DeleteServerRack,
                    LocalizedStrings.ServerRackTreeItemViewModel_ServerRackTreeItemViewModel_ServerrackLöschen,
                    ResourceLinks.Images.Delete));
            }
        }

        /// <summary>
        /// Gets or sets the ContentViewModel.
        /// </summary>
        public override object ContentViewModel { get; protected set; }

        /// <summary>
        /// Gets the displaytext.
        /// </summary>
        public override string DisplayText
        {
            // Reads Name from ServerRack, which is null until Initialize or the setter has run.
            get { return this.ServerRack.Name; }
        }

        /// <summary>
        /// Gets or sets the serverrack.
        /// </summary>
        public ServerRackDTO ServerRack
        {
            get
            {
                return this._serverRack;
            }

            set
            {
                this._serverRack = value;

                // DisplayText is derived from ServerRack.Name, so it is announced as changed too,
                // otherwise the tree label would keep the old name after an edit.
                this.NotifyOfPropertyChange(() => this.ServerRack);
                this.NotifyOfPropertyChange(() => this.DisplayText);
            }
        }

        /// <summary>
        /// Initializes the specified server rack.
        /// </summary>
        /// <param name="serverRack">The server rack.</param>
        /// <param name="customerI3D">The customer id.</param>
        public async Task Initialize(ServerRackDTO serverRack, int customerI3D)
        {
            // ServerRack is assigned first because the editor is initialized with this.ServerRack,
            // and _customerId is needed later by the settings dialog.
            this.ServerRack = serverRack;
            this._customerId = customerI3D;
            var viewModel = IoC.Get<ServerrackEditViewModel>();
            await viewModel.Initialize(this.ServerRack, this);
            // ContentViewModel is set only after the editor has finished initializing.
            this.ContentViewModel = viewModel;
        }

        /// <summary>
        /// Deletes the server rack.
        /// </summary>
        public async void DeleteServerRack()
        {
            // Only a Yes answer goes on to delete, and any other answer leaves both the rack and
            // the tree untouched.
            var roomResult = MessageBox.Show(LocalizedStrings.ServerRackTreeItemViewModelDeleteServerRackAsync_DieAusgewählteServerracksWerdenGelöscht, "DocuBoard", MessageBoxButton.YesNo);
            if (roomResult != MessageBoxResult.Yes)
            {
                return;
            }

            var service = IoC.Get<IServerRackService>();

            // The service takes a collection of ids, so this rack's single I3D is passed through
            // ObjectToList.
            await service.DeleteServerRacks(this.ServerRack.I3D.ObjectToList());

            // Once the service call has completed, the node removes itself from the children of
            // its server rack root ancestor.
            var parent = GetParent<ServerRackRootTreeItemViewModel>();
            parent.Children.Remove(this);
        }

        /// <summary>
        /// Edits the server rack.
        /// </summary>
        public async void EditServerRack()
        {
            // This async void wrapper lets the menu item, which is given a parameterless method,
            // run the awaitable EditServerRackAsync.
            await this.EditServerRackAsync();
        }

        /// <summary>
        /// Edits the server rack.
        /// </summary>
        /// <returns>A task.</returns>
        public async Task EditServerRackAsync()
        {
            // The dialog settings are built as an ExpandoObject and handed to the window manager,
            // giving a fixed 300 by 410 window that cannot be resized.
            dynamic sets = new System.Dynamic.ExpandoObject();
            sets.ResizeMode = ResizeMode.NoResize;
            sets.Width = 300;
            sets.Height = 410;
            // The dialog receives the rack's current id, name and type plus the customer id stored
            // by Initialize.
            var settingsViewModel = new ServerRackSettingsViewModel(
                this._customerId,
                this.ServerRack.I3D,
                this.ServerRack.Name,
                this.ServerRack.Type);
            var result = await IoC.Get<IWindowManager>().ShowDialogAsync(settingsViewModel, settings: sets);

            // ShowDialogAsync yields a nullable bool, and both false and null return here, so only
            // an explicit true applies the saved rack.
            if (result != true)
            {
                return;
            }

            // Assigning through the setter refreshes the tree label, and the editor is then
            // re-initialized with the same saved rack so that both views agree.
            this.ServerRack = settingsViewModel.SavedRack;

            // The cast yields null if Initialize has not yet set ContentViewModel, and in that
            // case only the tree item is updated.
            var editView = this.ContentViewModel as ServerrackEditViewModel;
            if (editView != null)
            {
                await editView.Initialize(settingsViewModel.SavedRack, this);
            }
        }
    }
}
