/*
 * Wraps one helpdesk preview as a bindable list entry with two async commands. One opens the
 * helpdesk by its I3D through the dialog manager, and the other asks the parent view model to add
 * time from its selected work item to this helpdesk.
 */
using Bradefen.Controls.MyDay.Interfaces;
using Bradefen.Data.WebServices.Sales.Support;
using DevExpress.Mvvm;
using System.Threading.Tasks;

namespace Bradefen.Controls.MyDay
{
    public class MyDayHelpdeskListItem : BindableBase
    {
        private HelpdeskPreviewDTO _helpdesk;
        private readonly IMyDayConnector _connector;
        private readonly IMyDayDialogManager _dialogManager;
        private readonly MyDayEditViewModel _parent;

        public HelpdeskPreviewDTO Helpdesk
        {
            get => _helpdesk;
            set => SetProperty(ref _helpdesk, value, () => Helpdesk);
        }

        public AsyncCommand OpenHelpdeskCommand { get; set; }
        public AsyncCommand CreateTimerForHelpdeskCommand { get; set; }

        public MyDayHelpdeskListItem(IMyDayConnector connector, IMyDayDialogManager dialogManager, MyDayEditViewModel parent, HelpdeskPreviewDTO preview)
        {
            _connector = connector;
            _dialogManager = dialogManager;
            _parent = parent;
            Helpdesk = preview;
            OpenHelpdeskCommand = new AsyncCommand(OpenHelpdesk);
            // The timer command's can-execute check reads the parent's current state, so its
            // availability follows the parent's selection.
            CreateTimerForHelpdeskCommand = new AsyncCommand(CreateTimerForHelpdesk, CanCreateTimerForHelpdesk);
        }

        private bool CanCreateTimerForHelpdesk()
        {
            // True only for a selected work item that is shown in the timeline and not yet tied to
            // a helpdesk timer, while the parent is not read-only.
            return _parent.SelectedWorkItem != null && _parent.SelectedWorkItem.IsShownInTimeLine && !_parent.SelectedWorkItem.IsConnectedToHelpdeskTimer && !_parent.IsReadonly;
        }

        private async Task CreateTimerForHelpdesk()
        {
            // The selected work item is read again when the command runs.
            await _parent.AddTimeToHelpdeskFromWorkItem(Helpdesk, _parent.SelectedWorkItem);
        }

        private async Task OpenHelpdesk()
        {
            await _dialogManager.OpenHelpdesk(Helpdesk.I3D);
        }
    }
}
