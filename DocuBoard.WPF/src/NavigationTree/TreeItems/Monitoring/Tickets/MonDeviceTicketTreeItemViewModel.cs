/*
 * Tree node for one helpdesk ticket raised by a monitoring check. It is labeled with the check's
 * name and shows a ticket view as its content. Initialize sets both values and returns the node
 * itself, so it can be chained directly after IoC.Get.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.TicketView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Monitoring.Tickets
{
    public class MonDeviceTicketTreeItemViewModel : TreeItemViewModel
    {
        private TicketViewViewModel _contentViewModel;
        private MonCheckDTO _check;
        private Bradefen.Data.WebServices.Sales.Support.HelpdeskDTO _ticket;

        public MonDeviceTicketTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Ticket);
        }

        public MonCheckDTO Check
        {
            get => _check;
            set
            {
                Set(ref _check, value);
            }
        }

        public Bradefen.Data.WebServices.Sales.Support.HelpdeskDTO Ticket
        {
            get => _ticket;
            set
            {
                Set(ref _ticket, value);
            }
        }

        /// <summary>
        /// Reads Check.Name, so Initialize must have set Check before the tree shows the label.
        /// </summary>
        public override string DisplayText => string.Format(LocalizedStrings.TicketBei0, Check.Name);

        public override object ContentViewModel
        {
            get
            {
                // The ticket view is created and initialized only on the first read, with the
                // Ticket value current at that moment and with this node. A Ticket set later is
                // not passed to the existing view.
                if (_contentViewModel == null)
                {
                    _contentViewModel = IoC.Get<TicketViewViewModel>();
                    _contentViewModel.Initialize(Ticket, this);
                }

                return _contentViewModel;
            }
        }

        public MonDeviceTicketTreeItemViewModel Initialize(MonCheckDTO check, Bradefen.Data.WebServices.Sales.Support.HelpdeskDTO ticket)
        {
            Check = check;
            Ticket = ticket;
            return this;
        }
    }
}
