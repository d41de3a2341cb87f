/*
 * Root tree node that lists the monitoring alerts of the Windows device above it and feeds them to
 * the data grid. LoadData takes the device id from the nearest WindowsSystemTreeItemViewModel
 * ancestor, fetches that device's notifications and adds one initialized AlertsTreeItemViewModel
 * child per notification. Data pairs each child's notification with its ticket for the grid
 * columns. DetailsRequested maps a grid row back to the child that produced it and selects that
 * child.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Support;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Alerts;

public class AlertsRootTreeItemViewModel : TreeItemViewModel
{
    private readonly IBradefenTicketService _bradefenTicketService;

    public AlertsRootTreeItemViewModel(IEventAggregator aggregator, IBradefenTicketService bradefenTicketService) : base(aggregator)
    {
        _bradefenTicketService = bradefenTicketService;
        Image = new BitmapImage(ResourceLinks.Alerts);
    }

    public override string DisplayText => LocalizedStrings.DeviceTypAlertsItemViewModel_Alerts;

    /// <summary>
    /// The column paths resolve against the NotificationWithTicket rows from Data, so alerts
    /// without a loaded ticket have no ticket number to show.
    /// </summary>
    public override DisplayColumn[] Columns => new[]
    {
        new DisplayColumn(LocalizedStrings.DeviceTypAlertsItemViewModel_TicketNummer, "Ticket.Number"),
        new DisplayColumn(LocalizedStrings.DeviceTypAlertsItemViewModel_GeräteName, "Notification.DeviceName"),
        new DisplayColumn(LocalizedStrings.NotificationSettingsConfigurationView_Kurzbeschreibung, "Notification.Message")
    };

    public override IList<object> Data => Children.OfType<AlertsTreeItemViewModel>().Select(f => new NotificationWithTicket(f.Notification, f.Ticket)).ToList<object>();

    public override async Task LoadData()
    {
        var windowsSystem = GetParent<WindowsSystemTreeItemViewModel>();
        
        var result = await _bradefenTicketService.LoadNotificationsByDeviceId(windowsSystem.Device.I3D.ToString());
        // A null result leaves the children unchanged.
        if (result != null)
        {
            foreach (var notificationDto in result.Data)
            {
                var alertsViewmodel = IoC.Get<AlertsTreeItemViewModel>();
                // Children are awaited one at a time, so any helpdesk lookup in Initialize
                // completes before the child is added and before the next notification starts.
                await alertsViewmodel.Initialize(notificationDto);
                
                Children.Add(alertsViewmodel);
            }
        }
    }

    public override void DetailsRequested(object data)
    {
        // Data wraps the children's own Notification objects, so comparing them with == finds the
        // child a row came from. The data must be a NotificationWithTicket or the cast throws.
        var selectedTreeItem = Children.OfType<AlertsTreeItemViewModel>().FirstOrDefault(f=>f.Notification == ((NotificationWithTicket)data).Notification);

        if (selectedTreeItem != null)
        {
            selectedTreeItem.IsSelected = true;
        }
    }

    /// <summary>
    /// Flat row that pairs a notification with its ticket so the column paths can reach both. Only
    /// Data and DetailsRequested use it.
    /// </summary>
    private class NotificationWithTicket
    {
        public NotificationWithTicket(AssetManagementNotificationDTO notification, HelpdeskDTO ticket)
        {
            Notification = notification;
            Ticket = ticket;
        }
        public AssetManagementNotificationDTO Notification { get; }
        public HelpdeskDTO Ticket { get; }
    }
}
