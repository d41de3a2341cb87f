/*
 * Dialog view model for picking Windows service names. Initialize stores a callback and wraps each
 * given service in a selection container. The user can also type a custom Name and ServiceName,
 * which Add appends already selected. Save passes the ServiceName of every selected entry to the
 * callback and closes with true; Cancel closes with false. Initialize must run before Save,
 * because Save invokes the callback that Initialize stores.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using System;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Monitoring.Checks.WinServiceCheck
{
	public sealed class MonWinServiceCheckAddNameViewModel : Screen
	{
		private Action<List<string>> _addAction;
		private string _name;
		private string _serviceName;
		/// <summary>
		/// Starts empty from the constructor and is replaced by Initialize.
		/// </summary>
		private BindableCollection<AssetManagementServiceSelectionContainer> _services;

		public MonWinServiceCheckAddNameViewModel()
		{
			DisplayName = LocalizedStrings.MonWinServiceCheckAddNameViewModel_MonWinServiceCheckAddNameViewModel_DienstNamenHinzufügen;
			InitCommands();

			Services = new BindableCollection<AssetManagementServiceSelectionContainer>();
		}

		public ICommand CancelCommand { get; private set; }
		public ICommand SaveCommand { get; private set; }
		public ICommand AddCommand { get; private set; }

		public BindableCollection<AssetManagementServiceSelectionContainer> Services
		{
			get { return _services; }
			set { Set(ref _services, value); }
		}

		public string Name
		{
			get { return _name; }
			set { Set(ref _name, value); }
		}

		public string ServiceName
		{
			get { return _serviceName; }
			set { Set(ref _serviceName, value); }
		}

		public void Initialize(Action<List<string>> addAction, BindableCollection<AssetManagementServiceDTO> services)
		{
			_addAction = addAction;

			// Each DTO gets a new container with IsSelected false, so nothing is preselected.
			Services = new BindableCollection<AssetManagementServiceSelectionContainer>(services.Select(
				service => new AssetManagementServiceSelectionContainer(service)));
			Services.CollectionChanged += ServicesOnCollectionChanged;
		}

		/// <summary>
		/// Raises a property change for Services and then unsubscribes, so only the first
		/// collection change after Initialize produces this notification.
		/// </summary>
		private void ServicesOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			NotifyOfPropertyChange(() => Services);
			Services.CollectionChanged -= ServicesOnCollectionChanged;
		}

		private void InitCommands()
		{
			CancelCommand = new DelegateCommand(Cancel);
			SaveCommand = new DelegateCommand(Save, CanSave);
			AddCommand = new DelegateCommand(Add, CanAdd);
		}

		private void Cancel()
		{
			TryCloseAsync(false);
		}

		private void Save()
		{
			_addAction(Services.Where(service => service.IsSelected).Select(service => service.Service.ServiceName).ToList());
			TryCloseAsync(true);
		}

		private bool CanSave()
		{
			return Services.Any(service => service.IsSelected);
		}

		private void Add()
		{
			// Caption comes from Name and ServiceName from ServiceName; entering "Print Spooler"
			// and "Spooler" yields an entry whose saved name is "Spooler".
			var newItem = new AssetManagementServiceSelectionContainer(new AssetManagementServiceDTO {Caption = Name, ServiceName = ServiceName });
			// Preselecting the entry lets it count toward CanSave at once and be included by Save.
			newItem.IsSelected = true;
			Services.Add(newItem);
		}

		private bool CanAdd()
		{
			// Both fields must contain non-whitespace text, so an entry without either a caption
			// or a service name cannot be added.
			return !string.IsNullOrWhiteSpace(Name) && !string.IsNullOrWhiteSpace(ServiceName);
		}
	}
}
