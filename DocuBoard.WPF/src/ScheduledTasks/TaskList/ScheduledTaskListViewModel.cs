/*
 * Shows a list of scheduled task previews and lets the user delete one. The constructor starts
 * Initialize without awaiting it. Initialize fetches every preview and drops duplicate I3Ds. It
 * then keeps only tasks whose CustomerI3D matches a customer returned by the customer service, and
 * wraps each one for display. Remove works on SelectedTask: it asks for confirmation, deletes the
 * task through the service, and on success updates the local collection in place.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.ScheduledTasks.Entities;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Interfaces.ScheduledTask;
using Microsoft.VisualStudio.Threading;



namespace DocuBoard.WPF.Views.ScheduledTasks.TaskList
{
    public sealed class ScheduledTaskListViewModel:Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IScheduledTaskService _scheduledTaskService;
        private ScheduledTaskPreview _selectedTask;
        /// <summary>
        /// Stays null until Initialize gets through both service calls without error, because
        /// either error returns before Tasks is assigned.
        /// </summary>
        private ObservableCollection<ScheduledTaskPreview> _tasks;

        public ICommand RemoveCommand { get; private set; }

        public ObservableCollection<ScheduledTaskPreview> Tasks
        {
            get => _tasks;
            set
            {
                _tasks = value;
                NotifyOfPropertyChange(()=>Tasks);
            }
        }

        /// <summary>
        /// Remove reads this value and sets it back to null after a successful delete.
        /// </summary>
        public ScheduledTaskPreview SelectedTask { get=> _selectedTask; set {_selectedTask=value; NotifyOfPropertyChange(()=>SelectedTask);} }

        public ScheduledTaskListViewModel(IMessageManager messageManager, IScheduledTaskService scheduledTaskService)
        {
            DisplayName = LocalizedStrings.ScheduledTaskListViewModel_ScheduledTaskListViewModel_VerzögerteUndRegelmäßigeAufgaben;
            _messageManager = messageManager;
            _scheduledTaskService = scheduledTaskService;
            InitCommands();
            // Forget drops the returned task, so the constructor returns before loading finishes
            // and load errors only appear as message boxes.
            Initialize(-2).Forget();
        }

        private void InitCommands()
        {
            RemoveCommand = new AsyncCommand(Remove);
        }

        private async Task Remove()
        {
            if (SelectedTask==null)
                return;

            // Confirmation goes through a message manager resolved from IoC, not the injected one.
            // Any answer other than Yes cancels without calling the service.
            var result = IoC.Get<IMessageManager>().Show(LocalizedStrings.ScheduledTaskListViewModel_Remove_WollenSieDieAufgabeWirklichEntfernen, LocalizedStrings.ScheduledTaskListViewModel_Remove_ZeitverzögerteAufgabeEntfernen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);

            if (result != MessageBoxResult.Yes)
                return;

            // The filter carries a list holding only the selected task's I3D, so one task is
            // deleted.
            var r = await _scheduledTaskService.DeleteScheduledTasks(new StoredScheduledTaskFilter{I3Ds = SelectedTask.I3D.ObjectToList()});
            if (r.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.ScheduledTaskListViewModel_Remove_BeimLöschenDerAusgewähltenAufgabeIstFolgenderFehlerAufgetreten + Environment.NewLine + r.Message, LocalizedStrings.FORM_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The local collection changes only after the service reports success, so the list is
            // not reloaded.
            Tasks.Remove(SelectedTask);
            SelectedTask = null;
        }

        public async Task Initialize(int customerI3D)
        {
            // An empty filter is passed to request previews without restriction.
            var tasks = await _scheduledTaskService.GetScheduledTaskPreviews(new StoredScheduledTaskFilter());
            
            if (tasks.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.ScheduledTaskListViewModel_Initialize_FolgenderFehlerIstBeimLadenDerAufgabenAufgetreten01, Environment.NewLine, tasks.Message), LocalizedStrings.FORM_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            var list = new List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask.StoredScheduledTaskPreviewDTO>();

            // Keeps the first preview for each I3D. For example, I3Ds 5, 7, 5 become 5, 7.
            for (int i = 0; i < tasks.Data.Count; i++)
            {
                if (!list.Any(x => x.I3D == tasks.Data[i].I3D))
                    list.Add(tasks.Data[i]);
            }

            // A failure here also leaves Tasks unchanged, even though previews have already
            // loaded.
            var customers =
                await IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys();

            if (customers.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.ScheduledTaskListViewModel_Initialize_FolgenderFehlerIstBeimLadenDerAufgabenAufgetreten01, Environment.NewLine, customers.Message), LocalizedStrings.FORM_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // For example, tasks for customers 1 and 3 with only customer 1 returned leaves only
            // customer 1's task.
            Tasks = new ObservableCollection<ScheduledTaskPreview>(
                list.Where(x => customers.Data.Any(y => y.I3D == x.CustomerI3D)).Select(x => new ScheduledTaskPreview(x)));

        }
    }
}
