/*
 * Backs an automation dashboard split into sales, handling, technical and reports sections,
 * filling each from an IGiveAutomateDashboardData supplier handed to Initialize. LoadData fans out
 * into independent loaders run together with Task.WhenAll; each posts a LoadingMessage, awaits one
 * supplier call, reports a Severe result through the supplier's ShowErrorMessage and returns, so
 * one failed load leaves the others running. The LoadingMessages collection is the shared busy
 * state, and its change handler derives IsLoading and the displayed text from it. The three status
 * toggles save back through the supplier whenever their value changes, and SendMailsCommand sends
 * the payment-request mails.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Bradefen.Controls.AutomateDashboard.Data;
using Bradefen.Controls.Loading;
using Bradefen.Interfaces.BL;
using DevExpress.Mvvm;

namespace Bradefen.Controls.AutomateDashboard
{
    public class AutomateDashboardViewModel : BindableBase, IViewModelWithLoading
    {
        private string _autoOfferString;
        /// <summary>
        /// Set only by Initialize; every loader, save and the mail command call it, so it must be
        /// non-null before a status toggle changes or the command runs.
        /// </summary>
        private IGiveAutomateDashboardData _dataSupplier;

        private bool _isLoading;
        private string _loadingMessage;
        private Visibility _noReportsVisibility;
        private Visibility _noTicketsVisibility;
        private string _oposCustomersString;
        private string _oposMoney;
        private bool _processingActive;
        private ObservableCollection<AutomateReport> _reports;
        private bool _reportsActive;
        private bool _salesActive;
        private ObservableCollection<AutomateTask> _tasks;
        private string _ticketsString;

        /// <summary>
        /// Subscribes to LoadingMessages before anything can be added, so IsLoading tracks the
        /// collection from the first load on; both empty-list placeholders start hidden until a
        /// load decides.
        /// </summary>
        public AutomateDashboardViewModel()
        {
            LoadingMessages = new ObservableCollection<LoadingMessage>();
            LoadingMessages.CollectionChanged += LoadingMessagesOnCollectionChanged;
            NoTicketsVisibility = Visibility.Collapsed;
            Tasks = new ObservableCollection<AutomateTask>();
            NoReportsVisibility = Visibility.Collapsed;
            Reports = new ObservableCollection<AutomateReport>();
            SendMailsCommand = new AsyncCommand(SendMails);
        }

        public ICommand SendMailsCommand { get; }

        public bool IsLoading
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value, nameof(IsLoading));
        }

        public string LoadingMessage
        {
            get => _loadingMessage;
            set => SetProperty(ref _loadingMessage, value, nameof(LoadingMessage));
        }

        public ObservableCollection<LoadingMessage> LoadingMessages { get; set; }

        public bool SalesActive
        {
            get => _salesActive;
            set
            {
                // SetProperty returns true only when the value actually changed, so assigning the
                // same value again saves nothing.
                if (SetProperty(ref _salesActive, value, nameof(SalesActive)))
                {
                    // Started without awaiting so the setter returns at once. The save shows its
                    // own loading message.
                    _ = SaveStatusChange(_dataSupplier.SetSalesStatus(_salesActive));
                }
            }
        }

        public string AutoOfferString
        {
            get => _autoOfferString;
            set => SetProperty(ref _autoOfferString, value, nameof(AutoOfferString));
        }

        public string OposCustomersString
        {
            get => _oposCustomersString;
            set => SetProperty(ref _oposCustomersString, value, nameof(OposCustomersString));
        }

        public bool ProcessingActive
        {
            get => _processingActive;
            set
            {
                if (SetProperty(ref _processingActive, value, nameof(ProcessingActive)))
                {
                    _ = SaveStatusChange(_dataSupplier.SetProcessingStatus(_processingActive));
                }
            }
        }

        public string OposMoney
        {
            get => _oposMoney;
            set => SetProperty(ref _oposMoney, value, nameof(OposMoney));
        }

        public string TicketsString
        {
            get => _ticketsString;
            set => SetProperty(ref _ticketsString, value, nameof(TicketsString));
        }

        public Visibility NoTicketsVisibility
        {
            get => _noTicketsVisibility;
            set => SetProperty(ref _noTicketsVisibility, value, nameof(NoTicketsVisibility));
        }

        public ObservableCollection<AutomateTask> Tasks
        {
            get => _tasks;
            set => SetProperty(ref _tasks, value, nameof(Tasks));
        }

        public bool ReportsActive
        {
            get => _reportsActive;
            set
            {
                if (SetProperty(ref _reportsActive, value, nameof(ReportsActive)))
                {
                    _ = SaveStatusChange(_dataSupplier.SetReportsStatus(_reportsActive));
                }
            }
        }

        public Visibility NoReportsVisibility
        {
            get => _noReportsVisibility;
            set => SetProperty(ref _noReportsVisibility, value, nameof(NoReportsVisibility));
        }

        public ObservableCollection<AutomateReport> Reports
        {
            get => _reports;
            set => SetProperty(ref _reports, value, nameof(Reports));
        }

        /// <summary>
        /// Runs the four section loaders at once and finishes after the last one; Severe results
        /// are handled inside each loader rather than thrown, so they do not stop the others.
        /// </summary>
        public async Task LoadData()
        {
            await Task.WhenAll(LoadSalesData(), LoadHandlingData(), LoadTechnicalData(), LoadReports());
        }

        private async Task LoadSalesData()
        {
            await Task.WhenAll(LoadSalesStatus(), LoadAutoOffers());
        }

        private async Task LoadSalesStatus()
        {
            // Each loader adds its message before awaiting and removes it on both the error and
            // the success path, which keeps LoadingMessages holding one entry per operation still
            // running.
            var message = new LoadingMessage("Lade Status Vertrieb ...");
            LoadingMessages.Add(message);

            var result = await _dataSupplier.GetSalesStatus();

            // A Severe result shows the supplier's message and leaves the previous display
            // untouched; the loading message is still removed so IsLoading can fall back to false.
            if (result.Status == ResultStatus.Severe)
            {
                _dataSupplier.ShowErrorMessage(result.Message);
                LoadingMessages.Remove(message);
                return;
            }

            // Assigning through the property rather than the field means a loaded value that
            // differs from the current one also starts SaveStatusChange, writing that same status
            // back to the supplier.
            SalesActive = result.Data;
            LoadingMessages.Remove(message);
        }

        private async Task LoadAutoOffers()
        {
            var message = new LoadingMessage("Lade Auto Response Angebote ...");
            LoadingMessages.Add(message);

            var result = await _dataSupplier.GetAutoResponseOffersAmount();

            if (result.Status == ResultStatus.Severe)
            {
                _dataSupplier.ShowErrorMessage(result.Message);
                LoadingMessages.Remove(message);
                return;
            }

            // Adds the plural ending except for exactly one: 1 gives "1 Angebot / Heute", while 0
            // or 3 give "0 Angebote / Heute" and "3 Angebote / Heute".
            AutoOfferString = $"{result.Data} Angebot{(result.Data == 1 ? "" : "e")} / Heute";

            LoadingMessages.Remove(message);
        }

        private async Task LoadHandlingData()
        {
            await Task.WhenAll(LoadProcessingStatus(), LoadOposCustomers(), LoadOposMoney());
        }

        private async Task LoadProcessingStatus()
        {
            var message = new LoadingMessage("Lade Status Abwicklung ...");
            LoadingMessages.Add(message);

            var result = await _dataSupplier.GetProcessingStatus();

            if (result.Status == ResultStatus.Severe)
            {
                _dataSupplier.ShowErrorMessage(result.Message);
                LoadingMessages.Remove(message);
                return;
            }

            ProcessingActive = result.Data;
            LoadingMessages.Remove(message);
        }

        private async Task LoadOposCustomers()
        {
            var message = new LoadingMessage("Lade Anzahl an offenen Posten ...");
            LoadingMessages.Add(message);

            var result = await _dataSupplier.GetCustomersWithOpenPositionsCount();

            if (result.Status == ResultStatus.Severe)
            {
                _dataSupplier.ShowErrorMessage(result.Message);
                LoadingMessages.Remove(message);
                return;
            }

            // Same singular rule: 1 yields "1 Kunde mit offenen Posten", any other count takes
            // "Kunden".
            OposCustomersString = $"{result.Data} Kunde{(result.Data == 1 ? "" : "n")} mit offenen Posten";
            LoadingMessages.Remove(message);
        }

        private async Task LoadOposMoney()
        {
            var message = new LoadingMessage("Lade Betrag von offenen Posten ...");
            LoadingMessages.Add(message);

            var result = await _dataSupplier.GetCustomersWithOpenPositionsTotalEuro();

            if (result.Status == ResultStatus.Severe)
            {
                _dataSupplier.ShowErrorMessage(result.Message);
                LoadingMessages.Remove(message);
                return;
            }

            // The C format uses the current culture's currency; under de-DE, for example, 1234.5
            // becomes "1.234,50 €".
            OposMoney = string.Format("{0:C}", result.Data);

            LoadingMessages.Remove(message);
        }

        private async Task LoadTechnicalData()
        {
            await Task.WhenAll(LoadTicketsAmount(), LoadTicketList());
        }

        private async Task LoadTicketsAmount()
        {
            var message = new LoadingMessage("Lade Anzahl an Wiederkehrenden Tickets ...");
            LoadingMessages.Add(message);

            var result = await _dataSupplier.GetAutoTicketsAmount();

            if (result.Status == ResultStatus.Severe)
            {
                _dataSupplier.ShowErrorMessage(result.Message);
                LoadingMessages.Remove(message);
                return;
            }

            TicketsString = $"({result.Data} / Heute)";

            LoadingMessages.Remove(message);
        }

        private async Task LoadTicketList()
        {
            var message = new LoadingMessage("Lade wiederkehrende Tickets ...");
            LoadingMessages.Add(message);

            var result = await _dataSupplier.GetAutoTicketTasks();

            if (result.Status == ResultStatus.Severe)
            {
                _dataSupplier.ShowErrorMessage(result.Message);
                LoadingMessages.Remove(message);

                // On failure the list is emptied and the placeholder shown, so tasks from an
                // earlier load do not stay on screen.
                Tasks.Clear();
                NoTicketsVisibility = Visibility.Visible;
                return;
            }

            NoTicketsVisibility = Visibility.Collapsed;

            // The bound collection is refilled in place rather than replaced, so views bound to
            // Tasks keep the same instance; the placeholder shows only when the supplier returned
            // no tasks.
            Tasks.Clear();
            result.Data.ForEach(x => Tasks.Add(x));
            if (Tasks.Count == 0)
            {
                NoTicketsVisibility = Visibility.Visible;
            }

            LoadingMessages.Remove(message);
        }

        private async Task LoadReports()
        {
            await Task.WhenAll(LoadReportsStatus(), LoadReportsData());
        }

        private async Task LoadReportsStatus()
        {
            var message = new LoadingMessage("Lade Status Reports ...");
            LoadingMessages.Add(message);

            var result = await _dataSupplier.GetReportsStatus();

            if (result.Status == ResultStatus.Severe)
            {
                _dataSupplier.ShowErrorMessage(result.Message);
                LoadingMessages.Remove(message);
                return;
            }

            ReportsActive = result.Data;
            LoadingMessages.Remove(message);
        }

        private async Task LoadReportsData()
        {
            var message = new LoadingMessage("Lade automatische Reports ...");
            LoadingMessages.Add(message);

            var result = await _dataSupplier.GetAutoReports();

            if (result.Status == ResultStatus.Severe)
            {
                _dataSupplier.ShowErrorMessage(result.Message);
                LoadingMessages.Remove(message);

                // Mirrors the ticket list: a failure or an empty result shows the reports
                // placeholder.
                Reports.Clear();
                NoReportsVisibility = Visibility.Visible;
                return;
            }

            NoReportsVisibility = Visibility.Collapsed;

            Reports.Clear();
            result.Data.ForEach(x => Reports.Add(x));
            if (Reports.Count == 0)
            {
                NoReportsVisibility = Visibility.Visible;
            }

            LoadingMessages.Remove(message);
        }

        private void LoadingMessagesOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Messages are appended at the end, so the text shown belongs to the oldest operation
            // still pending; with none left it becomes null and IsLoading false.
            IsLoading = LoadingMessages.Count > 0;
            LoadingMessage = LoadingMessages.FirstOrDefault()?.Message;
        }

        /// <summary>
        /// Loads nothing when given null; otherwise the supplier is stored first, because the
        /// loaders read the field, and the task completes once LoadData has finished.
        /// </summary>
        public async Task Initialize(IGiveAutomateDashboardData dataSupplier)
        {
            _dataSupplier = dataSupplier;
            if (_dataSupplier != null)
            {
                await LoadData();
            }
        }

        /// <summary>
        /// Whether or not the result is Severe, the message is removed afterwards, so the busy
        /// indicator clears after every send.
        /// </summary>
        private async Task SendMails()
        {
            var message = new LoadingMessage("Sende E-Mails ...");
            LoadingMessages.Add(message);

            var result = await _dataSupplier.SendCustomersWithOpenPositionsPaymentRequest();

            if (result.Status == ResultStatus.Severe)
            {
                _dataSupplier.ShowErrorMessage(result.Message);
            }

            LoadingMessages.Remove(message);
        }

        /// <summary>
        /// Receives a task the setter already started, so the supplier call begins before the
        /// saving message is added; this method only awaits it and reports a Severe outcome.
        /// </summary>
        private async Task SaveStatusChange(Task<Result> task)
        {
            var message = new LoadingMessage("Speichere Status ...");
            LoadingMessages.Add(message);

            var result = await task;

            if (result.Status == ResultStatus.Severe)
            {
                _dataSupplier.ShowErrorMessage(result.Message);
            }

            LoadingMessages.Remove(message);
        }
    }
}
