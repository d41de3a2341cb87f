/*
 * Loads the monitoring tickets of one device and groups them under a tree node. Initialize stores
 * the device, and LoadData must run after it because every query uses Device.I3D. LoadData chains
 * three lookups: the device's check notifications, the checks those notifications name, and the
 * helpdesk tickets linked to the notifications, which load concurrently. The tickets it finds
 * become children of an open-tickets subcategory, followed by a closed-tickets subcategory, and
 * IsLoaded stops later calls from running the chain again.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Linq;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Tickets

{
    public class MonDeviceTicketCategoryTreeItemViewModel : TreeItemViewModel
    {
        private AssetManagementDeviceTreeInformationDTO _device;

        public MonDeviceTicketCategoryTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Ticket);
            IsLoaded = false;
        }

        public AssetManagementDeviceTreeInformationDTO Device
        {
            get => _device;
            set
            {
                Set(ref _device, value);
                NotifyOfPropertyChange(() => Device);
            }
        }

        public bool IsLoaded { get; set; }

        public override string DisplayText => LocalizedStrings.MonDeviceTicketCategoryViewModel_DisplayText_Tickets;

        public void Initialize(AssetManagementDeviceTreeInformationDTO device)
        {
            Device = device;
        }

        public override async Task LoadData()
        {
            // IsLoaded becomes true only at the end of a successful load, so a load that stopped
            // on an error is tried again on the next call.
            if (IsLoaded)
            {
                return;
            }

            // Clearing first keeps a repeated load from adding the subcategory nodes a second time.
            Children.Clear();

            // Asks only for notifications whose device ID matches this node's device.
            DocuBoard.Common.Helper.Result<System.Collections.Generic.List<TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.MonCheckNotificationDTO>> notifications = await IoC.Get<DocuBoard.Contracts.Bradefen.Monitoring.IMonCheckNotificationService>()
                .GetMonCheckNotifications(new Bradefen.Interfaces.RMMMonitoring.Notification.MonCheckNotificationFilter
                {
                    DeviceI3Ds = (Device.I3D).ObjectToList()
                });
            // On error the message names the device's short name, a line break and the service
            // message. The node is left with no children and IsLoaded stays false.
            if (notifications.IsError)
            {
                 IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.MonDeviceTicketCategoryViewModel_LoadData_Beim_Laden_der_Tickets_für_das_Gerät__0__ist_folgender_Fehler_aufgetreten__1__2_, Device.ShortName, Environment.NewLine, notifications.Message));
                 return;
            }

            // Fetches only the checks named by the notifications, so the IDs of checks that raised
            // no notification never reach the query.
            DocuBoard.Common.Helper.Result<System.Collections.Generic.List<TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.MonCheckDTO>> checksResult = await IoC.Get<DocuBoard.Contracts.Bradefen.Monitoring.IMonitoringCheckService>()
                .GetMonChecks(new Bradefen.Interfaces.RMMMonitoring.MonCheckFilter
                {
                    I3Ds = notifications.Data.Select(x => x.CheckI3D).ToList()
                });
            if (checksResult.IsError)
            {
                 IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.MonDeviceTicketCategoryViewModel_LoadData_Beim_Laden_der_Tickets_für_das_Gerät__0__ist_folgender_Fehler_aufgetreten__1__2_, Device.ShortName, Environment.NewLine, checksResult.Message));
                 return;
            }
            var checks = checksResult.Data;

            var ticketLoadTasks = new System.Collections.Generic.List<Task<DocuBoard.Common.Helper.Result<Bradefen.Data.WebServices.Sales.Support.HelpdeskDTO>>>();
            foreach (TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.MonCheckDTO check in checks)
            {
                // Takes the first notification for the check. If several notifications share a
                // check, only that first one's ticket is loaded.
                var assignmentForCheck = notifications.Data.FirstOrDefault(x => x.CheckI3D == check.I3D);
                // Checks without a notification or without a linked helpdesk ID get no ticket
                // node.
                if (assignmentForCheck == null || !assignmentForCheck.HelpdeskI3D.HasValue)
                {
                    continue;
                }

                // The loads are started here and not awaited one by one, so all of them run at the
                // same time until the WhenAll below.
                ticketLoadTasks.Add(IoC.Get<DocuBoard.Contracts.Bradefen.IBradefenTicketService>().LoadHelpdesks(assignmentForCheck.HelpdeskI3D.Value));
            }
            // Every task has finished after this line, so reading Result below does not block.
            await Task.WhenAll(ticketLoadTasks);

            var category = IoC.Get<MonDeviceSubCategoryTreeItemViewModel>().Initialize(LocalizedStrings.MonDeviceTicketCategoryTreeItemViewModel_LoadData_OffeneTickets);
            foreach (var task in ticketLoadTasks)
            {
                // A ticket whose load failed is left out without any message, while the other
                // tickets are still shown.
                if (task.Result.IsError)
                {
                    continue;
                }
                // Follows the loaded ticket back to its notification by helpdesk ID, then to the
                // check by check ID, so the tree item can show the check's name.
                var assignmentForOpenTicket = notifications.Data.FirstOrDefault(x => x.HelpdeskI3D == task.Result.Data.I3D);
                var assignedCheck = checks.FirstOrDefault(x => x.I3D == assignmentForOpenTicket.CheckI3D);
                var ticketTreeItem = IoC.Get<MonDeviceTicketTreeItemViewModel>().Initialize(assignedCheck, task.Result.Data);
                category.Children.Add(ticketTreeItem);
            }
            // Adds the number of open tickets after the category text, for example a category
            // holding 3 ticket nodes ends with 3.
            category.DynamicDisplayText = category.CategoryText + LocalizedStrings.NavigationTreeViewModel_GetCustomerTreeItemViewModel_ + category.Children.Count;

            Children.Add(category);
            // The closed-tickets folder starts empty; a ticket closed in its view moves into it.
            Children.Add(IoC.Get<MonDeviceSubCategoryTreeItemViewModel>().Initialize(LocalizedStrings.MonDeviceTicketCategoryTreeItemViewModel_LoadData_AbgeschlosseneTickets));

            // Set last, so only a load that reached this point is skipped on later calls.
            IsLoaded = true;
        }
    }
}
