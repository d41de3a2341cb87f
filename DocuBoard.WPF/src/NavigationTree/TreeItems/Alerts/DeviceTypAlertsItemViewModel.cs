/*
 * Shows a customer's alarm notifications as child nodes in the navigation tree and as rows in a
 * grid. LoadData finds the nearest customer ancestor, fetches that customer's notifications
 * through the ticket service, and adds one initialized alert child for each notification. Data
 * turns those children into rows that pair each notification with its ticket, and Columns binds
 * the grid columns to property paths on those rows. When a row's details are requested, the
 * matching child node is selected, which links the grid back to the tree.
 */
using Caliburn.Micro;
using DocuBoard.Common.Enums;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Alerts;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Alerts
{
    public class DeviceTypAlertsItemViewModel : TreeItemViewModel
    {
        private readonly IBradefenTicketService _bradefenTicket;

        public override string DisplayText => LocalizedStrings.DeviceTypAlertsItemViewModel_DisplayText_Alarme;

        /// <summary>
        /// Each binding path walks from a row into its wrapped object, for example "Ticket" then
        /// "Number", so every column expects the rows Data builds.
        /// </summary>
        public override DisplayColumn[] Columns => new DisplayColumn[] {
            new DisplayColumn(LocalizedStrings.DeviceTypAlertsItemViewModel_TicketNummer, nameof(NotificationWithTicket.Ticket) + "." + nameof(Bradefen.Data.WebServices.Sales.Support.HelpdeskDTO.Number)),
            new DisplayColumn(LocalizedStrings.DeviceTypAlertsItemViewModel_GeräteName, nameof(NotificationWithTicket.Notification) + "." + nameof(Bradefen.Data.WebServices.Monitoring.AssetManagementNotificationDTO.DeviceName)),
            new DisplayColumn(LocalizedStrings.NotificationSettingsConfigurationView_Kurzbeschreibung, nameof(NotificationWithTicket.Notification) + "." + nameof(Bradefen.Data.WebServices.Monitoring.AssetManagementNotificationDTO.ShortInfo))
        };

        /// <summary>
        /// A new list is built on every read from the current alert children, so the grid only sees
        /// new children after the property-changed notice.
        /// </summary>
        public override System.Collections.Generic.IList<object> Data => Children.OfType<AlertsTreeItemViewModel>().Select(f=> new NotificationWithTicket(f.Notification, f.Ticket)).ToList<object>();

        public DeviceTypAlertsItemViewModel(IEventAggregator eventAggregator, IBradefenTicketService bradefenTicket) : base(eventAggregator)
        {
            _bradefenTicket = bradefenTicket;
            Image = new BitmapImage(ResourceLinks.Alerts);
        }

        public override async Task LoadData()
        {

            var customerTreeItemViewModel = this.GetParent<CustomerTreeItemViewModel>();
            // A node without a customer ancestor has no customer ID to query, so it stays empty.
            if (customerTreeItemViewModel == null)
            {
                return;
            }

            var alarms = await _bradefenTicket.LoadNotificationsByCustomerId(customerTreeItemViewModel.Customer.I3D);
            // A null result ends the load before any children are added and before Data is
            // re-announced.
            if (alarms == null)
            {
                return;
            }

            foreach (var alarm in alarms.Data)
            {
                // Each notification gets its own child from IoC, and the child is awaited through
                // Initialize before it is added, so the loads run one after another.
                var alertsViewmodel = IoC.Get<AlertsTreeItemViewModel>();
                await alertsViewmodel.Initialize(alarm);

                Children.Add(alertsViewmodel);
            }

            // Tells bound grids to read Data again now that the children have changed.
            NotifyOfPropertyChange(() => Data);
        }

        public override void DetailsRequested(object data)
        {
            // The data argument must be a row built by Data. Rows wrap the children's own
            // Notification objects, so the comparison finds the child that produced the row.
            var childElement = Children.OfType<AlertsTreeItemViewModel>().FirstOrDefault(f => f.Notification == ((NotificationWithTicket)data).Notification);
            if (childElement != null)
            {
                childElement.IsSelected = true;
            }
        }

        private class NotificationWithTicket
        {
            public NotificationWithTicket(Bradefen.Data.WebServices.Monitoring.AssetManagementNotificationDTO notification, Bradefen.Data.WebServices.Sales.Support.HelpdeskDTO ticket)
            {
                Notification = notification;
                Ticket = ticket;
            }

            public Bradefen.Data.WebServices.Monitoring.AssetManagementNotificationDTO Notification { get; set; }

            public Bradefen.Data.WebServices.Sales.Support.HelpdeskDTO Ticket { get; set; }
        }
    }
}
