/*
 * Wizard page that lets the user pick, clear or create a site for a customer chosen on another
 * page. A customer pushed from another page enables this page, clears the selection and reloads
 * that customer's sites from the site service. Each later change of the selection is pushed back
 * out as a new customer-selected record carrying the site's I3D. Adding a site opens a dialog
 * whose callback appends the new site and selects it, which in turn pushes it out. The page starts
 * disabled until a customer arrives.
 */
using DevExpress.Mvvm;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.SiteSelection
{
	public class SiteSelectionViewModel : VariableWizardPage
	{
		#region Fields

		private readonly ICustomerSiteService _customerSiteService;
		private readonly IMessageManager _messageManager;
		private readonly IWindowManager _windowManager;

		/// <summary>
		/// Last customer record received from another page; null until one arrives, and both
		/// AddSite and LoadSites stop early while it is null.
		/// </summary>
		private InventoryWizardPageCustomerSelected _customer;
		private CustomerSite _selectedSite;
		private ObservableCollection<CustomerSite> _sites;

		#endregion

		#region Constructs && Destructs

		public SiteSelectionViewModel(ICustomerSiteService customerSiteService, IMessageManager messageManager, IWindowManager windowManager) : base(new BitmapImage(ResourceLinks.Site16), LocalizedStrings.SiteSelectionViewModel_SiteSelectionViewModel_Infrastrukturstandort)
		{
			_customerSiteService = customerSiteService;
			_messageManager = messageManager;
			_windowManager = windowManager;
			DeselectSiteCommand = new DelegateCommand(DeselectSite);
			AddSiteCommand = new DelegateCommand(AddSite);
			IsEnabled = false;
		}

		#endregion

		#region Properties

		public ICommand AddSiteCommand { get; }

		public ICommand DeselectSiteCommand { get; }

		public ObservableCollection<CustomerSite> Sites
		{
			get => _sites;
			set => Set(ref _sites, value);
		}

		public CustomerSite SelectedSite
		{
			get => _selectedSite;
			set
			{
				// Set returns true only on a real change, so assigning the same site again pushes
				// nothing, and before any customer has arrived a change stays local; a null site
				// pushes the customer with no site I3D.
				if (Set(ref _selectedSite, value))
				{
					if (_customer != null)
					{
						PushData(new InventoryWizardPageCustomerSelected(_customer.Customer) {SiteI3D = SelectedSite?.I3D});
					}
				}
			}
		}

		#endregion

		private void AddSite()
		{
			if (_customer == null)
			{
				_messageManager.ShowError(LocalizedStrings.SiteSelectionViewModel_AddSite_FehlerKeinKundeAusgewählt, MessageText.Error, MessageBoxButton.OK, MessageBoxImage.Error);
				return;
			}

			var customerI3D = _customer.Customer.Customer.I3D;
			// The dialog is set up for this customer; its callback adds the created site to the
			// list and selects it, so the SelectedSite setter also pushes the new site to the
			// other pages.
			var addCustomerSiteViewModel = IoC.Get<AddCustomerSiteViewModel>().Initialize(customerI3D, site =>
			{
				Sites.Add(site);
				SelectedSite = site;
			});

			var customSettings = WindowSettings.WithSize(400, 247, 400, 247);
			// The dialog call is not awaited, so AddSite returns without waiting for the dialog to
			// close; the list update happens later in the callback.
			_windowManager.ShowDialogAsync(addCustomerSiteViewModel, null, customSettings);
		}

		private void DeselectSite()
		{
			SelectedSite = null;
		}

		protected override async void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
		{
			// Only customer records are handled here; any other data goes straight to the base
			// handler.
			if (wizardData is InventoryWizardPageCustomerSelected customer)
			{
				_customer = customer;
				// The pattern match has already ruled out null, so this line always enables the
				// page.
				IsEnabled = _customer != null ? true : false;
				// Cleared after _customer is replaced, so if a site was selected, the setter
				// pushes the new customer with no site before the new list is loaded.
				SelectedSite = null;
				// The base handler below runs only after this load has finished, because it
				// follows the await.
				await LoadSites();
			}

			base.OnOtherPagePushData(sender, wizardData);
		}

		private async Task LoadSites()
		{
			if (_customer == null)
			{
				return;
			}

			var result = await _customerSiteService.GetCustomerSites(new CustomerSiteFilter
			{
				CustomerI3Ds = _customer.Customer.Customer.I3D.ObjectToList()
			});

			// On failure the service message is shown on a new line under the localized text, and
			// the list is replaced by an empty one so sites of a previous customer do not remain
			// selectable.
			if (result.IsError)
			{
				_messageManager.ShowError(string.Format(LocalizedStrings.BeimLadenDerStandorteIstFolgenderFehlerAufgetreten01, System.Environment.NewLine, result.Message), MessageText.Error, MessageBoxButton.OK, MessageBoxImage.Error);
				Sites = new ObservableCollection<CustomerSite>();
				return;
			}

			// Each returned item is wrapped in a new CustomerSite, and replacing the whole
			// collection raises one change notification through Set.
			Sites = new ObservableCollection<CustomerSite>(result.Data.Select(site => new CustomerSite(site)));
		}
	}
}
