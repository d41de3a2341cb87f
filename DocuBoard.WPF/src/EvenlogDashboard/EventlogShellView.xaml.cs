/*
 * Hosts an event-log screen whose view model keeps one customer choice and one date-range choice
 * and pushes both into two child panes, a dashboard and an event analysis. Initialize loads
 * customers from ICustomerService sorted by name, selects the first, then fills five range options
 * and selects the last-7-days entry. Each selection setter forwards its value to both panes.
 * Reading either pane property creates that pane from IoC on first access, so the panes come into
 * being as soon as a selection is set.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.EvenlogDashboard
{
    /// <summary>
    /// Interaction logic for EventlogShellView.xaml
    /// </summary>
    public partial class EventlogShellView : UserControl
    {
        public EventlogShellView()
        {
            InitializeComponent();
        }
    }

    public class EventlogShellViewModel : Caliburn.Micro.Screen
    {
        /// <summary>
        /// Null until the matching property getter first runs; that getter creates and initializes
        /// it.
        /// </summary>
        private EventlogDashboardViewModel _eventlogDashboard;
        private EventlogEventAnalysisViewModel _eventlogEventAnalysis;

        private ObservableCollection<CustomerPreviewDTO> _customers;

        private CustomerPreviewDTO _selectedCustomer;
        private ObservableCollection<string> _availableDates;
        private string _selectedDate;

        public EventlogShellViewModel()
        {
            DisplayName = LocalizedStrings.EventlogShellViewModel_SecurityCenter;
        }

        /// <summary>
        /// Needs to run after construction: the constructor sets only the title, so Customers,
        /// AvailableDates and SelectedDate stay null until this completes.
        /// </summary>
        public async Task Initialize()
        {
            var customers = await IoC.Get<ICustomerService>().SearchCustomersWithAssetManagementEntrys(string.Empty);
            Customers = new ObservableCollection<CustomerPreviewDTO>(customers.Data.OrderBy(x => x.Name));
            // Setting this forwards the customer to both panes and, through their getters, creates
            // them; with no customers it is null.
            SelectedCustomer = Customers.FirstOrDefault();

            // Also pushed directly because the setter returns early when the value equals the
            // current one, as with null when the list is empty, and would then skip forwarding.
            EventlogDashboard.SelectedCompany = SelectedCustomer;
            EventlogEventAnalysis.SelectedCustomer = SelectedCustomer;

            AvailableDates = new ObservableCollection<string>();
            AvailableDates.Add(LocalizedStrings.EventlogDashboardViewModel_Initialize_Heute);
            AvailableDates.Add(LocalizedStrings.EventlogDashboardViewModel_Initialize_Gestern);
            AvailableDates.Add(LocalizedStrings.EventlogDashboardViewModel_Initialize_Letzte7Tage);
            AvailableDates.Add(LocalizedStrings.EventlogDashboardViewModel_Initialize_Letzte30Tage);
            AvailableDates.Add(LocalizedStrings.EventlogDashboardViewModel_Initialize_Gesamt);

            // Matched by string equality against the localized text; assigning it forwards the
            // range to both panes.
            SelectedDate = AvailableDates.FirstOrDefault(x =>
                x == LocalizedStrings.EventlogDashboardViewModel_Initialize_Letzte7Tage);
        }

        public ObservableCollection<string> AvailableDates
        {
            get => _availableDates;
            set
            {
                // ObservableCollection compares by reference, so any newly built collection raises
                // a change even when its items are equal.
                if (Equals(value, _availableDates)) return;
                _availableDates = value;
                NotifyOfPropertyChange();
            }
        }

        public string SelectedDate
        {
            get => _selectedDate;
            set
            {
                // Strings compare by value, so reselecting the same entry does not forward it
                // again.
                if (value == _selectedDate) return;
                _selectedDate = value;
                NotifyOfPropertyChange();

                EventlogDashboard.SelectedDate = SelectedDate;
                EventlogEventAnalysis.SelectedDate = SelectedDate;
            }
        }

        public EventlogDashboardViewModel EventlogDashboard
        {
            get
            {
                // The pane is created once from IoC on first read with a fire-and-forget
                // Initialize; later reads before completion reuse the same instance.
                if (_eventlogDashboard == null)
                {
                    _eventlogDashboard = IoC.Get<EventlogDashboardViewModel>();

                    _eventlogDashboard.Initialize().Forget();
                }

                return _eventlogDashboard;
            }
            set
            {
                // An instance assigned here is not initialized by this class; only one the getter
                // creates gets Initialize.
                if (Equals(value, _eventlogDashboard)) return;
                _eventlogDashboard = value;
                NotifyOfPropertyChange();
            }
        }

        public EventlogEventAnalysisViewModel EventlogEventAnalysis
        {
            get
            {
                // Same pattern as the dashboard getter.
                if (_eventlogEventAnalysis == null)
                {
                    _eventlogEventAnalysis = IoC.Get<EventlogEventAnalysisViewModel>();

                    _eventlogEventAnalysis.Initialize().Forget();
                }

                return _eventlogEventAnalysis;
            }
            set
            {
                if (Equals(value, _eventlogEventAnalysis)) return;
                _eventlogEventAnalysis = value;
                NotifyOfPropertyChange();
            }
        }

        public CustomerPreviewDTO SelectedCustomer
        {
            get => _selectedCustomer;
            set
            {
                if (Equals(value, _selectedCustomer)) return;
                _selectedCustomer = value;
                NotifyOfPropertyChange();

                EventlogDashboard.SelectedCompany = SelectedCustomer;
                EventlogEventAnalysis.SelectedCustomer = SelectedCustomer;
            }
        }
        
        /// <summary>
        /// Alle auswählbaren Kunden
        /// </summary>
        public ObservableCollection<CustomerPreviewDTO> Customers
        {
            get => _customers;
            set
            {
                if (Equals(value, _customers)) return;
                _customers = value;
                NotifyOfPropertyChange();
            }
        }
    }
}
