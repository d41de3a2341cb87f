/*
 * Builds the server rack branch under a customer in the navigation tree. LoadData adds one child
 * item for each rack that IServerRackService returns for the customer set through Initialize. The
 * context menu opens ServerRackSettingsViewModel as a fixed-size dialog, and a confirmed save adds
 * the new rack as a selected child. Initialize must run before LoadData or the menu action,
 * because both read _customerI3D. Data passes the children's racks to the grid, which shows a
 * single Name column.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.ServerRack;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Bradefen.Interfaces.ServerRack;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.ServerRack
{
    /// <summary>
    ///     View-Model für ServerRackRootTreeItemView.xaml
    /// </summary>
    public class ServerRackRootTreeItemViewModel : TreeItemViewModel
    {
        /// <summary>
        /// Holds the customer id set by Initialize. It stays 0 until then and is passed to the
        /// service filter, the settings dialog and each child item.
        /// </summary>
        private int _customerI3D;

        /// <inheritdoc />
        public ServerRackRootTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Server);

            // The menu entry uses Image as its icon, so Image must be assigned on the line above
            // first.
            ContextMenu = new BindableCollection<MenuItemViewModel>
            {
                new MenuItemViewModel(AddNewRack, LocalizedStrings.ServerRackRootTreeItemViewModel_ServerRackRootTreeItemViewModel_ServerRackHinzufügen, Image)
            };
        }

        /// <inheritdoc />
        public override IList<object> Data => Children.OfType<ServerRackTreeItemViewModel>().Select(x => (object)x.ServerRack).ToList();

        /// <inheritdoc />
        public override DisplayColumn[] Columns => new[]
        {
            new DisplayColumn("Name", "Name")
        };

        /// <inheritdoc />
        public override string DisplayText => LocalizedStrings.DataExplorer_ServerRacks;

        /// <summary>
        /// Adds a new rack
        /// </summary>
        private async void AddNewRack()
        {
            // Wraps the Task-returning method so it can serve as the parameterless menu action.
            await AddNewRackAsync();
        }

        /// <summary>
        /// Adds a new rack asnyc.
        /// </summary>
        private async Task AddNewRackAsync()
        {
            dynamic settings = new ExpandoObject();
            settings.ResizeMode = ResizeMode.NoResize;
            settings.Height = 300;
            settings.Width = 410;

            var addServerRackVm = new ServerRackSettingsViewModel(_customerI3D);

            var showSettingsResult = await IoC.Get<IWindowManager>().ShowDialogAsync(addServerRackVm, settings: settings);

            // ShowDialogAsync yields a nullable bool, and both null and false stop here, so only
            // an explicit true result continues.
            if (!(showSettingsResult == true)) return;

            var serverRackTreeItem = IoC.Get<ServerRackTreeItemViewModel>();

            // The child is built from SavedRack, whose id ApplySettings filled in after saving,
            // and is tied to this node's customer id.
            await serverRackTreeItem.Initialize(new ServerRackDTO
            {
                I3D = addServerRackVm.SavedRack.I3D,
                Name = addServerRackVm.SavedRack.Name,
                Type = addServerRackVm.SavedRack.Type,
                CustomerI3D = _customerI3D
            }, _customerI3D);

            Children.Add(serverRackTreeItem);
            serverRackTreeItem.IsSelected = true;
        }

        /// <summary>
        ///     Initialisiert die View-Model
        /// </summary>
        public ServerRackRootTreeItemViewModel Initialize(int customerI3D)
        {
            _customerI3D = customerI3D;
            // Returns this so that creating and initializing the node can be chained.
            return this;
        }

        /// <inheritdoc />
        public override async Task LoadData()
        {
            var racks = await IoC.Get<IServerRackService>().GetServerRacks(new ServerRackFilter { CustomerI3Ds = _customerI3D.ObjectToList() });

            foreach (var rack in racks.Data)
            {
                var treeItem = IoC.Get<ServerRackTreeItemViewModel>();

                await treeItem.Initialize(rack, _customerI3D);

                // Each rack's item is fully initialized before it is appended, in the order the
                // service returned the racks.
                Children.Add(treeItem);
            }
        }
    }
}
