/*
 * Lists Exchange servers for the wizard's inventory step and republishes the checked ones to the
 * other pages whenever a listed server changes. Domain credentials arrive from another page
 * through OnOtherPagePushData and must already be there when Search runs. Search asks the
 * PowerShell service for servers in that domain, adds each one checked and starts a background
 * reachability test for it. Every PropertyChanged of a listed server, including the Available
 * result of that test, triggers PushInventoryData.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.Exchange;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Contracts.ExchangeServer.Contracts;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Exchange
{
    public class ExchangeInventoryViewModel : VariableWizardPage
    {
        private readonly IExchangePowerShellService _exchangeService;
        private bool _getRightsOfPostboxes;
        private bool _getPostboxFolders;
        private BindableCollection<ServerViewModel> _exchangeServers;
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;

        public ExchangeInventoryViewModel(IExchangePowerShellService exchangeService)
            : base(new BitmapImage(ResourceLinks.Exchange_Server), LocalizedStrings.ExchangeInventoryViewModel_ExchangeInventoryViewModel_ExchangeInventarisierung)
        {
            _exchangeService = exchangeService;

            ExchangeServers = new BindableCollection<ServerViewModel>();
            // Attaches the item handler to servers as they are added and detaches it on Remove, so
            // any edit to a listed server republishes the selection.
            ExchangeServers.CollectionChanged += (s, e) =>
                {
                    if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                    {
                        foreach (var device in e.NewItems.OfType<ServerViewModel>())
                        {
                            device.PropertyChanged += ItemPropertyChanged;
                        }
                    }

                    if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                    {
                        foreach (var device in e.OldItems.OfType<ServerViewModel>())
                        {
                            device.PropertyChanged -= ItemPropertyChanged;
                        }
                    }
                };
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            // Keeps only the domain login. Other data types are passed to the base class
            // unchanged.
            if (wizardData is InventoryWizardPageDomainLoginSelected selectedCredential)
            {
                _adDomainCredentials = selectedCredential;
            }

            base.OnOtherPagePushData(sender, wizardData);
        }

        public bool GetRightsOfPostboxes
        {
            get => _getRightsOfPostboxes;
            set => Set(ref _getRightsOfPostboxes, value);
        }

        public bool GetPostboxFolders
        {
            get => _getPostboxFolders;
            set => Set(ref _getPostboxFolders, value);
        }

        public BindableCollection<ServerViewModel> ExchangeServers
        {
            get => _exchangeServers;
            set => Set(ref _exchangeServers, value);
        }

        private void PushInventoryData()
        {
            // Only checked servers are sent, and the server name serves as both the display name
            // and the host to connect to.
            var results = ExchangeServers.Where(x => x.Checked).Select(x => new DeviceConnectionInformation
            {
                DisplayName = x.Name,
                HostnameOrIpAddress = x.Name
            }).ToList();
            PushData(new ExchangeInventoryWizardData(results, GetRightsOfPostboxes, GetPostboxFolders));
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PushInventoryData();
        }

        public void Search()
        {
            // The list is emptied before querying, so a repeated search replaces the earlier
            // results instead of appending to them.
            ExchangeServers.Clear();
            var foundServers = _exchangeService.GetExchangeServerInNetwork(_adDomainCredentials.Domain, _adDomainCredentials.Username, _adDomainCredentials.Password);
            // With no result the list stays empty and nothing is pushed.
            if (foundServers == null)
            {
                return;
            }

            foreach (var serverName in foundServers)
            {
                // These two host names are left out of the list; the comparison ignores case.
                if (serverName.Equals("PMVCONNECT.RALTANEX-RZ.DE", System.StringComparison.InvariantCultureIgnoreCase) || serverName.Equals("mail.raltanex-rz.de", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    continue;
                }

                var server = new ServerViewModel
                {
                    Name = serverName,
                    Checked = true
                };
                ExchangeServers.Add(server);
                // The availability test is not awaited. Its later change to Available raises
                // PropertyChanged, which reaches ItemPropertyChanged and pushes again.
                server.CheckIsAvailable().Forget();
            }

            // Pushes once after the loop so the new selection is published even if no server
            // changed afterwards.
            PushInventoryData();
        }

        public void Add()
        {
            // The new row is not pushed yet; it is sent once one of its properties changes, for
            // example after a name is entered.
            ExchangeServers.Add(new ServerViewModel
            {
                Name = string.Empty,
                Checked = true
            });
        }
    }
}
