using System.Collections.Generic;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Tools;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.DNS
{
    public class DNSServerSettingsTreeItemViewModel : TreeItemViewModel
    {
        public DNSServerSettingsTreeItemViewModel(IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.DNS);
        }

        public override string DisplayText => LocalizedStrings.NotificationSettingsView_Konfiguration;
        public override DisplayColumn[] Columns => new[]
                                                   {
                                                       new DisplayColumn(nameof(AssetManagementDNSServerSettingDTO
                                                                                .ServerForwarders),
                                                                         nameof(AssetManagementDNSServerSettingDTO
                                                                                .ServerForwarders)),
                                                       new DisplayColumn(nameof(AssetManagementDNSServerSettingDTO
                                                                                .RecursionAllowed),
                                                                         nameof(AssetManagementDNSServerSettingDTO
                                                                                .RecursionAllowed)),
                                                       new DisplayColumn(nameof(AssetManagementDNSServerSettingDTO
                                                                                .RecursionTimeOut),
                                                                         nameof(AssetManagementDNSServerSettingDTO
                                                                                .RecursionTimeOut)),
                                                       new DisplayColumn(nameof(AssetManagementDNSServerSettingDTO
                                                                                .DnsTimeOut),
                                                                         nameof(AssetManagementDNSServerSettingDTO
                                                                                .DnsTimeOut)),
                                                       new DisplayColumn(nameof(AssetManagementDNSServerSettingDTO
                                                                                .RoundRobin),
                                                                         nameof(AssetManagementDNSServerSettingDTO
                                                                                .RoundRobin)),
                                                       new DisplayColumn(nameof(AssetManagementDNSServerSettingDTO
                                                                                .MaximumTtl),
                                                                         nameof(AssetManagementDNSServerSettingDTO
                                                                                .MaximumTtl)),
                                                       new DisplayColumn(nameof(AssetManagementDNSServerSettingDTO
                                                                                .NegativeResponseTtl),
                                                                         nameof(AssetManagementDNSServerSettingDTO
                                                                                .NegativeResponseTtl))
                                                   };
        public override IList<object> Data => ConvertList(Setting);

        public AssetManagementDNSServerSettingDTO Setting { get; set; }

        public void Initialize(AssetManagementDNSServerSettingDTO zone)
        {
            this.Setting = zone;
        }

        public List<object> ConvertList(AssetManagementDNSServerSettingDTO zone)
        {
            return new List<object>
                   {
                       zone
                   };
        }
    }
}
