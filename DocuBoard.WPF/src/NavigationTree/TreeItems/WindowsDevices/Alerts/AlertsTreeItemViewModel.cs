/*
 * Tree node for a single alert. It holds one monitoring notification and, when the notification
 * references a helpdesk entry, the ticket loaded for it. Initialize fills both from the
 * notification and reports load failures through the message manager. The node's label and its
 * content view both read the ticket that Initialize left behind.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Support;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.Tickets;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Alerts;

public class AlertsTreeItemViewModel : TreeItemViewModel
{
    private readonly IBradefenTicketService _bradefenTicketService;
    
    private readonly IMessageManager _messageManager;

    public AlertsTreeItemViewModel(IEventAggregator eventAggregator, IBradefenTicketService bradefenTicketService, IMessageManager messageManager) : base(eventAggregator)
    {
        _bradefenTicketService = bradefenTicketService;
        _messageManager = messageManager;
        Image = new BitmapImage(ResourceLinks.Alerts);
    }

    public AssetManagementNotificationDTO Notification { get; set; }
    
    public HelpdeskDTO Ticket { get; set; }

    /// <summary>
    /// Shows only the marker when no ticket was loaded, as for a notification without a helpdesk id
    /// or after a failed load.
    /// </summary>
    public override string DisplayText => $"#{Ticket?.Number}";

    /// <summary>
    /// Single-row list, so the grid shows only this alert's notification.
    /// </summary>
    public override IList<object> Data => new[] { Notification as object };

    public override object ContentViewModel
    {
        get
        {
            // Ticket initialization starts without being awaited, so the getter returns the view
            // model at once while the ticket loads. A null Ticket is passed on as null.
            var viewModel = IoC.Get<TicketViewModel>();
            viewModel.Initialize(this.Ticket).Forget();
            return viewModel;
        }
    }

    public async Task Initialize(AssetManagementNotificationDTO notificationDto)
    {
        // A null notification leaves both Notification and Ticket unchanged.
        if (notificationDto == null)
        {
            return;
        }

        Notification = notificationDto;

        // Without a helpdesk id only the notification is kept, and Ticket stays null.
        if (!notificationDto.HelpdeskI3D.HasValue)
        {
            return;
        }
        
        var result = await _bradefenTicketService.LoadHelpdesks(notificationDto.HelpdeskI3D.Value);
        // On failure an error box is shown and Ticket keeps its previous value, which is null for
        // a fresh node.
        if (result.IsError)
        {
            _messageManager.ShowError(result.Message, LocalizedStrings.MessageManager_Fehler, MessageBoxButton.OK,
                MessageBoxImage.Error);
            return;
        }
        
        Ticket = result.Data;
    }
}
