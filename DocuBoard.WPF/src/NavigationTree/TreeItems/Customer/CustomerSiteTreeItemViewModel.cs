/*
 * Builds the navigation-tree node for one customer site. Initialize stores the site and passes the
 * site's customer and site ids to the base class, which adds the node's children. DisplayText
 * follows the site's name. For every login kind except Customer, a context-menu entry opens the
 * device-management dialog for this site. Confirming that dialog publishes a
 * CustomerOfDeviceChanged event on the UI thread.
 */
using Caliburn.Micro;
using DocuBoard.Common.Extensions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Events;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.MoveDeviceManagement;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using within = DocuBoard.WPF.Resources.ResourceLinks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer
{

    public class CustomerSiteTreeItemViewModel : CustomerBaseTreeItemViewModel
    {

        #region private fields
        private readonly IWindowManager _windowManager;
        private CustomerSite _site;
        #endregion

        #region Construtor
        public CustomerSiteTreeItemViewModel(IEventAggregator eventAggregator, IWindowManager windowManager) : base(eventAggregator)
        {
            _windowManager = windowManager;
            Image = new global::System.Windows.Media.Imaging.BitmapImage(within.Site16);
            // Customer logins get no menu entry, so they cannot start the device dialog from this
            // node.
            if (TicketManager.LoginKind != Bradefen.Interfaces.Administration.Connections.WebLoginType.Customer)
            {
                ContextMenu.Add(new MenuItemViewModel(() => AddDevices(), LocalizedStrings.MonCustomerSiteTreeItemViewModel_MehrereGeräteHinzufügen, within.Images.Add));
            }
        }
        #endregion

        #region Properties
        public override string DisplayText => Site.Name;

        public CustomerSite Site
        {
            get => _site;
            set
            {
                // Caliburn's Set returns true only when the value actually changed, so DisplayText
                // is refreshed only on a real change.
                if (Set(ref _site, value))
                {
                    NotifyOfPropertyChange(() => DisplayText);
                }
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Returns this so a call such as IoC.Get&lt;...&gt;().Initialize(site) can create and set
        /// up the node in one expression.
        /// </summary>
        public CustomerSiteTreeItemViewModel Initialize(CustomerSite site)
        {
            Site = site;

            AddCustomerBaseTreeItems(Site.CustomerI3D, Site.I3D);

            return this;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// This async void wrapper lets the parameterless menu lambda start the asynchronous dialog
        /// flow.
        /// </summary>
        private async void AddDevices()
        {
            await AddDevicesAsync();
        }

        private async Task AddDevicesAsync()
        {
            var vm = IoC.Get<DeviceManagementContainerViewModel>();
            // Forget starts the view model's initialisation without awaiting it, so the dialog can
            // open while the data is still loading.
            vm.Initialize(_site).Forget();

            var config = WindowSettings.WithSize(600, 700, 600, 700);
            var result = await _windowManager.ShowDialogAsync(vm, settings: config);

            // ShowDialogAsync yields a bool?; a null or false result (dialog cancelled or closed)
            // ends the flow without publishing anything.
            if (!result.GetValueOrDefault())
            {
                return;
            }

            await _eventAggregator.PublishOnUIThreadAsync(new CustomerOfDeviceChanged());
        }
        #endregion
    }
}
