using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Administration.Connections;
using TaldaLia.Bradefen.WebServices.Tools;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Action = System.Action;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DNS
{
    public class DNSRootTreeItemViewModel : TreeItemViewModel
    {
        private readonly IReportManager _reportManager;
        private readonly IAssetManagementServerService _service;
        private int _customerI3D;
        private int? _customerSiteI3D;

        public DNSRootTreeItemViewModel(IEventAggregator eventAggregator,
                                        IAssetManagementServerService service,
                                        IReportManager reportManager)
            : base(eventAggregator)
        {
            _service = service;
            _reportManager = reportManager;
            ContextMenu.Add(new MenuItemViewModel(CreateReport, LocalizedStrings.DNSRootTreeItemViewModel_DNSRootTreeItemViewModel_ReportDNSServer,
                                                  ResourceLinks.Images.Report));

            if (Features.DeleteCustomer && DocuBoard.Common.Extensions.TicketManager.LoginKind != WebLoginType.CustomerPortal)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteChildren, LocalizedStrings.AlleDatenLöschen,
                                                      ResourceLinks.Images.Delete));
            }

            Image = new BitmapImage(ResourceLinks.DNS);
        }

        public override string DisplayText => LocalizedStrings.DNSRootTreeItemViewModel_DisplayText;

        public override IList<object> Data => Children.OfType<DNServerTreeItemViewModel>().Select(f => f.Server).ToList<object>();
        public override DisplayColumn[] Columns => new[]
                                                   {
                                                       new DisplayColumn(LocalizedStrings.DNSRootTreeItemViewModel_Servername,
                                                                         nameof(AssetManagementDNSServerDTO
                                                                                .ServerName),
                                                                         width: 197),
                                                       new DisplayColumn(LocalizedStrings.DNSRootTreeItemViewModel_IPAddresse,
                                                                         nameof(AssetManagementDNSServerDTO
                                                                                .RemoteIP)),
                                                       new DisplayColumn(LocalizedStrings.LetzteInventarisierung,
                                                                         nameof(AssetManagementDNSServerDTO
                                                                                .LastInventory))
                                                   };


        public DNSRootTreeItemViewModel Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;
            return this;
        }

        private async void CreateReport()
        {
            var customerTreeItemViewModel = this.GetParent<CustomerTreeItemViewModel>();
            await _reportManager.CreateAndShowReport(customerTreeItemViewModel.Customer,
                                                     param => param.CustomerI3D = _customerI3D,
                                                     ReportGroupFilter.Dns);
        }

        public override async Task LoadData()
        {
            var result = await _service.GetAllAssetManagementDnsServerByCustomer(_customerI3D);
            if (result.Data == null)
            {
                return;
            }

            if (_customerSiteI3D != null)
            {
                result = result.Data.Where(x=>x.CustomerSiteI3D == _customerSiteI3D).ToList();
            }

            foreach (var server in result.Data.OrderBy(f => f.ServerName))
            {
                var dnsServer = IoC.Get<DNServerTreeItemViewModel>();
                dnsServer.Initialize(server);
                Children.Add(dnsServer);
            }
        }

        public override void DetailsRequested(object data)
        {
            var item = Children.OfType<DNServerTreeItemViewModel>().FirstOrDefault(f => f.Server == data);
            if (item == null)
                return;

            item.IsSelected = true;
        }

        private async void DeleteChildren()
        {
            if (MessageBoxResult.Yes == DXMessageBox.Show(LocalizedStrings.DNSRootTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleDNSDatenUnwiederruflichLöschen, LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen, MessageBoxButton.YesNo, MessageBoxImage.Exclamation))
            {
                using (LoadingWindow.Show(LocalizedStrings.DNSRootTreeItemViewModel_DeleteChildren_DNSDatenLöschen))
                {
                    var children = new List<TreeItemViewModel>(Children);
                    foreach (var item in children)
                    {
                        var viewModel = (DNServerTreeItemViewModel)item;
                        var result = await viewModel.DeleteChildrenByParent();
                        if (result.IsSuccess)
                        {
                            Children.Remove(viewModel);
                        }
                    }
                }
            }
        }
    }
}
