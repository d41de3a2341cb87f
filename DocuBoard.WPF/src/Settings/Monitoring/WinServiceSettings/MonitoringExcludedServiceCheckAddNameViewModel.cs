/*
 * Dialog model for choosing services to exclude. Initialize must be called before the dialog is
 * shown; it supplies the result callback and the candidate collection that becomes Services. Add
 * builds an entry from the typed caption and service name and puts it into both Services and
 * SelectedServices. Save passes the service names of SelectedServices to the callback and closes
 * with true, while Cancel closes with false without calling the callback. Save is enabled only
 * when something is selected, and Add only when both text fields hold non-blank text.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Settings.Monitoring.WinServiceSettings
{
    public sealed class MonitoringExcludedServiceCheckAddNameViewModel : Screen
    {
        /// <summary>
        /// Set by Initialize and called by Save, so Save depends on Initialize having run first.
        /// </summary>
        private Action<List<string>> _addAction;
        private string _name;
        private string _serviceName;
        private BindableCollection<AssetManagementServiceNameDTO> _services;
        private BindableCollection<AssetManagementServiceNameDTO> _selectedServices;

        public MonitoringExcludedServiceCheckAddNameViewModel()
        {
            DisplayName = LocalizedStrings.Dienste_blacklisten;
            InitCommands();
            Services = new BindableCollection<AssetManagementServiceNameDTO>();
            SelectedServices = new BindableCollection<AssetManagementServiceNameDTO>();
        }

        public ICommand CancelCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand AddCommand { get; private set; }

        public BindableCollection<AssetManagementServiceNameDTO> Services
        {
            get => _services;
            set => Set(ref _services, value);
        }

        public BindableCollection<AssetManagementServiceNameDTO> SelectedServices
        {
            get => _selectedServices;
            set => Set(ref _selectedServices, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public string ServiceName
        {
            get => _serviceName;
            set => Set(ref _serviceName, value);
        }

        public void Initialize(Action<List<string>> addAction, BindableCollection<AssetManagementServiceNameDTO> services)
        {
            _addAction = addAction;
            // Services becomes the caller's own collection, so entries created by Add appear in
            // the caller's list as well.
            Services = services;
            Services.CollectionChanged += ServicesOnCollectionChanged;
        }

        /// <summary>
        /// Raises a change notification for Services on the first change to the collection, then
        /// unsubscribes, so later changes raise nothing through this handler.
        /// </summary>
        private void ServicesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyOfPropertyChange(() => Services);
            Services.CollectionChanged -= ServicesOnCollectionChanged;
        }

        #region Commands

        private void InitCommands()
        {
            CancelCommand = new DelegateCommand(Cancel);
            SaveCommand   = new DelegateCommand(Save, CanSave);
            AddCommand    = new DelegateCommand(Add, CanAdd);
        }

        private void Cancel()
        {
            TryCloseAsync(false);
        }

        private void Save()
        {
            // Only service names are passed back, and they include entries created by Add.
            _addAction(SelectedServices.Select(service => service.ServiceName).ToList());
            TryCloseAsync(true);
        }

        private bool CanSave()
        {
            return SelectedServices.Any();
        }

        private void Add()
        {
            var newService = new AssetManagementServiceNameDTO
            {
                Caption = Name,
                ServiceName = ServiceName
            };

            // Adding to both collections means a typed service is selected, and will be saved,
            // without being picked again.
            Services.Add(newService);
            SelectedServices.Add(newService);
        }

        private bool CanAdd()
        {
            // Both the caption and the service name must contain non-whitespace text, because Add
            // copies both into the new entry.
            return !string.IsNullOrWhiteSpace(Name) && !string.IsNullOrWhiteSpace(ServiceName);
        }

        #endregion
    }
}
