/*
 * Searches customer accounts and publishes the chosen customer to the other wizard pages. On
 * activation it fills in the search text, either with the customer number of a customer login or
 * with the last selected customer stored locally, and then starts a search. Search builds an
 * account filter, may narrow it with an ID list read from an app setting, and replaces Customers
 * with the results. Selecting a customer pushes InventoryWizardPageCustomerSelected and stores
 * that customer as the last selection.
 */
#region Using Directives

using Caliburn.Micro;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Accounts;
using Bradefen.Data.WebServices.Administration.Settings;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.InventoryWizard.Shared.CustomerSelection;
using TaldaLia.Bradefen.WebServices.Entities;
using System;
using System.Collections.Generic;
using Zenvirix.MVVM.Util.Interfaces;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Text.RegularExpressions;
using Zenvirix.MVVM.Util.Util.Extensions;

#endregion

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.CustomerSelection
{
	public class CustomerSelectionViewModel : VariableWizardPage
	{
		#region Static

		/// <summary>
		/// Static, so the last selection is shared by all instances of this page. It is loaded on
		/// activation and reloaded only while it is still null.
		/// </summary>
		private static LastSelectedCustomer? _lastSelectedCustomer;

		#endregion

		#region Fields

		private readonly ICustomerService _customerService;
		private readonly IMessageManager _messageManager;
		private readonly ILocalInformationStorageService _localInformationStorageService;
		private readonly IAppSettingsService _appSettingsService;

		private readonly Regex _onlyDigits = new(@"^\d+$", RegexOptions.Compiled);

		private BindableCollection<CustomerWithOrder> _customers;
		private string? _searchText;
		private string _lastCustomerName;
		private CustomerWithOrder _selectedCustomerPreviewDto;

		#endregion

		#region Constructors

		public CustomerSelectionViewModel(ICustomerService customerService, IMessageManager messageManager, ILocalInformationStorageService localInformationStorageService, IAppSettingsService appSettingsService)
			: base(new BitmapImage(ResourceLinks.Customer), LocalizedStrings.DeploymentJobManagementView_Kundenauswahl)
		{
			IsEnabled = true;

			_customerService = customerService;
			_messageManager = messageManager;
			_localInformationStorageService = localInformationStorageService;
			_appSettingsService = appSettingsService;
		}

		#endregion

		#region Properties

		public string? SearchText
		{
			get => _searchText;
			set
			{
				Set(ref _searchText, value);
				// CanSearch depends on SearchText, so its change is announced here to refresh
				// anything bound to it.
				NotifyOfPropertyChange(() => CanSearch);
			}
		}

		public BindableCollection<CustomerWithOrder>? Customers
		{
			get => _customers;
			set => Set(ref _customers, value);
		}

		public CustomerWithOrder? SelectedCustomer
		{
			get => _selectedCustomerPreviewDto;
			set
			{
				// The push and the save happen only when the value actually changes to a non-null
				// customer, so clearing the selection publishes nothing.
				if (Set(ref _selectedCustomerPreviewDto, value))
					if (SelectedCustomer is not null)
					{
						PushData(new InventoryWizardPageCustomerSelected(SelectedCustomer));
						SaveLastSelectedCustomer(_selectedCustomerPreviewDto.Customer.I3D, _selectedCustomerPreviewDto.Customer.AccountName);
					}
			}
		}

		public string LastCustomerName
		{
			get => _lastCustomerName;
			private set => Set(ref _lastCustomerName, value);
		}

		/// <summary>
		/// Null, "" or whitespace such as "   " all disable searching.
		/// </summary>
		public bool CanSearch => !string.IsNullOrWhiteSpace(SearchText);

		#endregion

		//---------------

		#region Methods

		public async Task Search()
		{
			WorkingState.IsWorking = true;
			WorkingState.IsWorkingMessage = LocalizedStrings.TemplateManagementView_LadeKunden;

			var accountFilter = new AccountSearchFilter
			{
				SearchText = SearchText,
				IsDefaultAddress = true,
				IsDefaultAddressContact = true,
				AccountType = AccountType.Customer
			};

			// With this feature flag set, the search is limited to the account IDs read from app
			// setting 1655 and converted to an int list.
			if (Features.BrimevanBradefenUpdaterLicense)
			{
				var setting = await _appSettingsService.GetAppSettingByI3D(1655);

				accountFilter.AccountI3DList = setting.Data.Value.GetValueOrDefault().ObjectToList<int>();
			}

			var result = await _customerService.SearchAccountsThroughPaging(new SearchAccountsThroughPagingRequest
			{
				Filter = accountFilter
			});

			if (result.IsError)
			{
				WorkingState.IsWorking = false;
				_messageManager.ShowError(LocalizedStrings.CustomerSelectionViewModel_Search_EsIstFolgenderFehlerBeimSuchenDerKundenAufgetreten + Environment.NewLine + result.Message, LocalizedStrings.HBWizardDeviceSelectionViewModel_FehlerBeimSuchenDerGeraete, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			var list = result.Data;

			// A new collection replaces the old one instead of being cleared, so bindings see a
			// single Customers change.
			Customers = new BindableCollection<CustomerWithOrder>();

			// Each paged result is cast explicitly to CustomerWithOrder.
			foreach (var deviceDto in list.Result) Customers.Add((CustomerWithOrder) deviceDto);

			WorkingState.IsWorking = false;
		}

		private void SaveLastSelectedCustomer(int customerI3D, string customerName)
		{
			// Nothing is saved unless a last-selection object was loaded during activation.
			if (_lastSelectedCustomer == null) return;

			_lastSelectedCustomer.CustomerI3D = customerI3D;
			_lastSelectedCustomer.CustomerName = customerName;

			_localInformationStorageService.SaveLocalInformation(_lastSelectedCustomer);
		}

		protected override Task OnActivateAsync(CancellationToken token)
		{
			// Customer logins take precedence: their customer number becomes the search text, and
			// the stored last selection is not consulted.
			var localInformation = _localInformationStorageService.LoadLocalInformation<BradefenAuthenticationDTO>();

			if (localInformation != null && localInformation.IsCustomerLogin)
			{
				SearchText = localInformation.CustomerNumber.ToString();
				Search().Forget();
				return Task.CompletedTask;
			}

			_lastSelectedCustomer ??= _localInformationStorageService.LoadLocalInformation<LastSelectedCustomer>();

			// A CustomerI3D of 0 counts as no stored selection, so no automatic search runs.
			// Otherwise the search uses the stored I3D as its text.
			if (_lastSelectedCustomer is { CustomerI3D: not 0 })
			{
				SearchText = _lastSelectedCustomer.CustomerI3D.ToString();
				LastCustomerName = _lastSelectedCustomer.CustomerName;
				Search().Forget();
			}

			return Task.CompletedTask;
		}

		/// <summary>
		/// Empty override without a base call, so this page does not react to data pushed by other
		/// pages.
		/// </summary>
		protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData) { }

		#endregion
	}
}
