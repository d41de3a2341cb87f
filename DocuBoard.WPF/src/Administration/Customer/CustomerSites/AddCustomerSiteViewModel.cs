/*
 * Dialog view model that creates one new customer site from a typed name. The caller must call
 * Initialize with the customer id and a callback before Add runs, because Add uses both. Add sends
 * a one-item list to the site service. On an error or an empty reply it shows a message and leaves
 * the dialog open. Otherwise it hands the returned record, wrapped as a CustomerSite, to the
 * callback and closes with true. Abort closes with false and saves nothing.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DevExpress.Mvvm;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.Administration.Customer.CustomerSites
{
    public sealed class AddCustomerSiteViewModel : Screen
    {
        private readonly ICustomerSiteService _customerSiteService;
        private readonly IMessageManager _messageManager;
        private Action<CustomerSite> _addToListAction;
        private int _customerI3D;
        private string _name;

        public AddCustomerSiteViewModel(IMessageManager messageManager, ICustomerSiteService customerSiteService)
        {
            _messageManager = messageManager;
            _customerSiteService = customerSiteService;
            DisplayName = LocalizedStrings.AddCustomerSiteViewModel_AddCustomerSiteViewModel_NeuerStandort;

            InitCommands();
        }

        public ICommand AbortCommand { get; private set; }

        public ICommand AddCommand { get; private set; }

        public string Name
        {
            get => _name;

            set => Set(ref _name, value);
        }

        private void InitCommands()
        {
            AbortCommand = new DelegateCommand(Abort);
            // CanAdd gates the command, so Add is offered only while Name holds text other than
            // whitespace.
            AddCommand = new AsyncCommand(Add, CanAdd);
        }

        private void Abort()
        {
            TryCloseAsync(false);
        }

        private async Task Add()
        {
            // The service takes a list, so the single site is wrapped in a one-element list. The
            // new site carries I3D 0 and the current local time as both its created and changed
            // date.
            var result = await _customerSiteService.SaveOrUpdateCustomerSites(new CustomerSite(Name, _customerI3D).ToDto().ObjectToList());

            if(result.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.AddCustomerSiteViewModel_Add_BeimErstellenDesNeuenStandortsIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), title: LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // A null Data or an empty list both end in the unknown-error message below.
            var dto = result.Data?.FirstOrDefault();

            if(dto is null)
            {
                _messageManager.ShowError(LocalizedStrings.AddCustomerSiteViewModel_Add_BeimErstellenDesNeuenStandortsIstEinUnbekannterFehlerAufgetreten, title: LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The callback gets a model built from the service's returned record rather than the
            // local one, so the list shows the values as the service stored them.
            _addToListAction.Invoke(new(dto));
            await TryCloseAsync(true);
        }

        private bool CanAdd()
        {
            return !string.IsNullOrWhiteSpace(Name);
        }

        /// <summary>
        /// Returns the same instance so the call can be chained after resolving the view model. It
        /// must run before Add, which relies on both stored values.
        /// </summary>
        public AddCustomerSiteViewModel Initialize(int customerI3D, Action<CustomerSite> addToListAction)
        {
            _customerI3D = customerI3D;
            _addToListAction = addToListAction;
            return this;
        }
    }
}
