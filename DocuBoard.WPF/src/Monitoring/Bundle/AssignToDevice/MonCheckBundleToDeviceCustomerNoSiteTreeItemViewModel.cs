/*
 * Builds the checkable tree node that groups a customer's devices that have no site. Initialize
 * requests the customer's device tree information, keeps only devices without a site as device
 * children, and derives the node's three-state check value from them. Setting IsChecked to true or
 * false pushes that value down to every device child, while null only marks a mixed selection.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.AssignToDevice
{
    public class MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel : TreeItemViewModel, IMonCheckBundleToDeviceTreeItem
    {
        /// <summary>
        /// Null stands for a partly checked group, and true or false for all or none of the
        /// devices.
        /// </summary>
        private bool? _isChecked = null;
        public MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Site16);
        }


        public override string DisplayText => LocalizedStrings.MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel_OhneStandort;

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


        public async Task Initialize(int customerI3D, List<int> selectedDevices)
        {
            // On a first call the children are still empty, so this only resets the node's own
            // value and touches no device.
            IsChecked = false;
            var request = new AssetManagementDeviceTreeInformationFilter
            {
                CustomerI3Ds = customerI3D.ObjectToList()
            };
            var result = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceTreeInformation(request);
            // On a service error a message is shown, and the node stays unchecked with no
            // children.
            if (result.IsError)
            {
                IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>().ShowError(string.Format(LocalizedStrings.MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel_Initialize_BeimLadenDerGeräteIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            //Wenn kein Standort vorhanden ist, dann die Geräte direkt dem UNternehmen hinzufügen
            Children.AddRange(result.Data.Where(device => device.CustomerSiteI3D == null)
                .Select(device => IoC.Get<MonCheckBundleToDeviceDeviceTreeItemViewModel>().Initialize(device, selectedDevices))
                .OrderBy(x => x.Device.ShortName));

            // The field is written directly so the devices keep the checks taken from
            // selectedDevices instead of being overwritten by the setter. Devices checked as
            // [true, false] give null, and [false, false] gives false. With no devices the value
            // stays false.
            if (Children.Any())
            {
                if (Children.All(x => ((MonCheckBundleToDeviceDeviceTreeItemViewModel)x).IsChecked))
                {
                    _isChecked = true;
                }
                else
                {
                    _isChecked = Children.Any(x => ((MonCheckBundleToDeviceDeviceTreeItemViewModel)x).IsChecked) ? null : false;
                }
            }

            // One notification covers every branch above, since the field was changed without the
            // setter.
            NotifyOfPropertyChange(nameof(IsChecked));
        }
    }
}
