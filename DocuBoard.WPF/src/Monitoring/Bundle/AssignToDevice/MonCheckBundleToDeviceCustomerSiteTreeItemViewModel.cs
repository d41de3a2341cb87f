/*
 * Builds the checkable tree node for one customer site and its devices. Initialize stores the
 * site, which also refreshes DisplayText, then loads device tree information filtered by both the
 * site's customer and the site itself. It adds every returned device as a child, sorted by short
 * name. The node's three-state check value is then derived from the children. Setting it to true
 * or false later copies the value to every device child, while null only shows a mixed state.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.AssignToDevice
{
    public class MonCheckBundleToDeviceCustomerSiteTreeItemViewModel : TreeItemViewModel, IMonCheckBundleToDeviceTreeItem
    {
        private CustomerSite _customerSite;
        private bool? _isChecked = null;

        public MonCheckBundleToDeviceCustomerSiteTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Site16);
        }


        /// <summary>
        /// Reads CustomerSite, so the site must be set by Initialize before the node is shown.
        /// </summary>
        public override string DisplayText => CustomerSite.Name;

        public bool? IsChecked
        {
            get => _isChecked; set
            {
                Set(ref _isChecked, value);
                if (value != null)
                {
                    foreach (var child in Children)
                    {
                        ((MonCheckBundleToDeviceDeviceTreeItemViewModel)child).IsChecked = value.Value;
                    }
                }
            }
        }

        public CustomerSite CustomerSite
        {
            get => _customerSite;
            set
            {
                Set(ref _customerSite, value);
                // DisplayText is computed from the site, so it is announced as changed together
                // with it.
                NotifyOfPropertyChange(nameof(DisplayText));
            }
        }
        public async Task Initialize(CustomerSite site, List<int> selectedDevices)
        {
            IsChecked = false;
            CustomerSite = site;
            var request = new AssetManagementDeviceTreeInformationFilter
            {
                CustomerI3Ds = site.CustomerI3D.ObjectToList(),
                CustomerSiteI3Ds = site.I3D.ObjectToList()
            };
            var result = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceTreeInformation(request);
            if (result.IsError)
            {
                IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>().ShowError(string.Format(LocalizedStrings.MonCheckBundleToDeviceCustomerSiteTreeItemViewModel_Initialize_BeimLadenDerGeräteIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // No filter on the site field is applied here, because the request already names this
            // site.
            Children.AddRange(result.Data
                .Select(device => IoC.Get<MonCheckBundleToDeviceDeviceTreeItemViewModel>().Initialize(device, selectedDevices))
                .OrderBy(x => x.Device.ShortName));

            if (Children.Any())
            {
                // Written to the field, not through the setter, so the devices keep their
                // preselection. All checked gives true, some gives null and none gives false; for
                // example, three devices checked as [true, true, false] give null.
                if (Children.All(x => ((MonCheckBundleToDeviceDeviceTreeItemViewModel)x).IsChecked))
                {
                    _isChecked = true;
                }
                else
                {
                    _isChecked = Children.Any(x => ((MonCheckBundleToDeviceDeviceTreeItemViewModel)x).IsChecked) ? null : false;
                }
            }

            NotifyOfPropertyChange(nameof(IsChecked));
        }
    }
}
