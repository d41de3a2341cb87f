using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Connections;
using Bradefen.Interfaces.CustomCategory;
using TaldaLia.Bradefen.WebServices.Entities;
using DevExpress.Xpf.Core;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.DeviceDocuments;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomCategory;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.CustomComment;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Customer;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.DHCP;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Process;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Extensions;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DNS
{
    public class DNServerTreeItemViewModel : TreeItemViewModel
    {
        private readonly IAssetManagementServerService _service;
        private readonly IWindowManager _windowManager;

        public DNServerTreeItemViewModel(IEventAggregator eventAggregator,
                                         IAssetManagementServerService service,
                                         IWindowManager windowManager)
            : base(eventAggregator)
        {
            _service = service;
            _windowManager = windowManager;
            Image = new BitmapImage(ResourceLinks.DNS);

            ContextMenu.Add(new MenuItemViewModel(ConnectRDP, LocalizedStrings
                                                              .DHCPServerTreeItemViewModel_DHCPServerTreeItemViewModel_RemoteDesktopVerbinden,
                                                  ResourceLinks.Images.ApplicationServer));

            if (DocuBoard.Common.Extensions.TicketManager.LoginKind != WebLoginType.CustomerPortal)
            {
                ContextMenu.Add(new MenuItemViewModel(DeleteDevice, LocalizedStrings.DNServerTreeItemViewModel_DNSServerLöschen, ResourceLinks.Images.Delete));
            }
            ContextMenu.Add(new MenuItemViewModel(SelectSiteSync,
                              LocalizedStrings.WindowsSystemTreeItemViewModel_WindowsSystemTreeItemViewModel_Infrastrukturstandort_auswählen,
                              new BitmapImage(ResourceLinks.Site16)));
        }

        public Bradefen.Data.WebServices.Monitoring.AssetManagementDNSServerDTO Server { get; private set; }

        public override string DisplayText
        {
            get { return Server.ServerName; }
        }

        public override IList<object> Data
        {
            get
            {
                return Children.OfType<DocuBoard.WPF.Views.NavigationTree.TreeItems.DHCP.DHCPServerSubnetTreeItemViewModel>()
                    .Select(f => f.Subnet).ToList<object>();
            }
        }
        public override DisplayColumn[] Columns => new[]
                                                   {
                                                       new DisplayColumn(LocalizedStrings.DeviceTypeDHCPTreeItemViewModel_Servername,
                                                                         nameof(Bradefen.Data.WebServices.Monitoring.AssetManagementDNSServerDTO
                                                                                .ServerName)),
                                                       new DisplayColumn(LocalizedStrings.DNServerTreeItemViewModel_IPAddresse,
                                                                         nameof(Bradefen.Data.WebServices.Monitoring.AssetManagementDNSServerDTO
                                                                                .RemoteIP)),
                                                       new DisplayColumn(LocalizedStrings.LetzteInventarisierung,
                                                                         nameof(Bradefen.Data.WebServices.Monitoring.AssetManagementDNSServerDTO
                                                                                .LastInventory))
                                                   };

        public void Initialize(Bradefen.Data.WebServices.Monitoring.AssetManagementDNSServerDTO server)
        {
            Server = server;
        }

        public async Task<Result> DeleteChildrenByParent()
        {
            var result = await _service.DeleteAssetManagementDnsServerById(Server.I3D);
            return result;
        }
        private void ConnectRDP ()
        {
            try
            {
                var pProcess = new System.Diagnostics.Process();
                pProcess.StartInfo.FileName = Environment.ExpandEnvironmentVariables("%windir%\\System32\\cmdkey.exe");
                pProcess.StartInfo.Arguments = "/generic:TERMSRV/" + " /user:localadministrator /pass:\"" + "PASSWORD_PLACEHOLDER" + "\"";
                pProcess.Start();

                pProcess.StartInfo.FileName = Environment.ExpandEnvironmentVariables("%windir%\\System32\\mstsc.exe");
                pProcess.StartInfo.Arguments = "/file:\"" + @"%programfiles(x86)%\Zenvirix\DocuBoard\Remoteservers\RDPServer.rdp" + "\" /v:" + DisplayText;
                pProcess.Start();
            }
            catch (Exception)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("Ausführen von Remote Desktop ist fehlgeschlagen");
            }
        }

        public override async Task LoadData()
        {
            var customComments = IoC.Get<CustomCommentRootTreeItemViewModel>();
            customComments.Initialize(Server.CustomerI3D, Server.I3D, BradefenObjectKindNumeric.AssetManagementDNSServer);
            Children.Add(customComments);

            var subRootZone = IoC.Get<DNSSubRootZoneTreeItemViewModel>();
            Children.Add(subRootZone);

            var tempALlDnsServerSetting = await _service.GetAllAssetManagementDnsServerSettingByDnsServer(Server.I3D);
            if (tempALlDnsServerSetting != null)
            {
                foreach (var temp in tempALlDnsServerSetting.Data)
                {
                    var zone = IoC.Get<DNSServerSettingsTreeItemViewModel>();
                    zone.Initialize(temp);
                    Children.Add(zone);
                }
            }

            var customCategories = IoC.Get<CustomCategoryColumnTreeItemViewModel>();
            customCategories.Initialize(Server.I3D, AssetManagementCustomCategoryObjectKind.DHCPServer, Server.CustomerI3D, LocalizedStrings.DNServerTreeItemViewModel_CustomCategories);
            Children.Add(customCategories);

            Children.Add(IoC.Get<DeviceDocumentRootTreeItemViewModel>().Initialize(BradefenObjectKindNumeric.AssetManagementDNSServer,
                         Bradefen.Data.Entities.Administration.FileManagement.DirectoryReferenceKind.Device));

            var tempAllDnsStatistic = await _service.GetAllAssetManagementDnsStatisticByDnsServer(Server.I3D);
            if (tempAllDnsStatistic != null)
            {
                foreach (var temp in tempAllDnsStatistic.Data)
                {
                    var zone = IoC.Get<DNSStatisticTreeItemViewModel>();
                    zone.Initialize(temp);
                    Children.Add(zone);
                }
            }
        }

        private async void DeleteDevice()
        {
            if (MessageBoxResult.Yes == DXMessageBox.Show(LocalizedStrings.WollenSieDiesenDNSServerWirklichUnwiederruflichLöschen,
                                                          LocalizedStrings.AgentDeploymentRulesViewModel_Delete_WirklichLöschen,
                                                          MessageBoxButton.YesNo,
                                                          MessageBoxImage.Exclamation))
            {
                using (LoadingWindow.Show(LocalizedStrings.DNServerTreeItemViewModel_DeleteDevice_LöscheDNSServer))
                {
                    var result = await _service.DeleteAssetManagementDnsServerById(Server.I3D);
                    if (result.IsSuccess)
                    {
                        Parent?.Children.Remove(this);
                    }
                }
            }
        }

        private async void SelectSiteSync() => await SelectSite();

        private async Task SelectSite()
        {
            var viewModel = IoC.Get<Views.Customer.DeviceCustomerSiteSelectionViewModel>();
            await viewModel.Initialize(this.Server.CustomerI3D, this.Server.ObjectToList());
            var result = await _windowManager.ShowDialogAsync(viewModel);
            if (result != true)
                return;

            if (Parent is DNSRootTreeItemViewModel dnsRoot)
            {
                if (dnsRoot.Parent is DomainTreeItemViewModel domain)
                {
                    switch (domain.Parent)
                    {
                        case CustomerSiteTreeItemViewModel customerSite when customerSite.Parent is CustomerSitesTreeItemViewModel customerSites:
                            customerSites.Children.Clear();
                            customerSites.Children.Refresh();
                            customerSites.LoadData().Forget();
                            break;
                        case CustomerTreeItemViewModel customer:
                            var deviceRootNode = customer.Children.FirstOrDefault(child => child is CustomerSitesTreeItemViewModel);
                            if (deviceRootNode != null)
                            {
                                deviceRootNode.Children.Clear();
                                deviceRootNode.Children.Refresh();
                                deviceRootNode.LoadData().Forget();
                            }

                            break;
                    }
                }
            }
        }
    }
}
