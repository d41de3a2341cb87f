using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.AntiVirManagment.TreeItems;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.AntiVirManagment.Converter
{
    public class DeviceI3DToNameConverter : IMultiValueConverter
    {
        /// <summary>Converts source values to a value for the binding target. The data binding engine calls this method when it propagates the values from source bindings to the binding target.</summary>
        /// <param name="values">The array of values that the source bindings in the <see cref="T:System.Windows.Data.MultiBinding" /> produces. The value <see cref="F:System.Windows.DependencyProperty.UnsetValue" /> indicates that the source binding has no value to provide for conversion.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>A converted value.If the method returns null, the valid null value is used.A return value of <see cref="T:System.Windows.DependencyProperty" />.<see cref="F:System.Windows.DependencyProperty.UnsetValue" /> indicates that the converter did not produce a value, and that the binding will use the <see cref="P:System.Windows.Data.BindingBase.FallbackValue" /> if it is available, or else will use the default value.A return value of <see cref="T:System.Windows.Data.Binding" />.<see cref="F:System.Windows.Data.Binding.DoNothing" /> indicates that the binding does not transfer the value or use the <see cref="P:System.Windows.Data.BindingBase.FallbackValue" /> or the default value.</returns>
        [SuppressMessage("ReSharper", "NullableWarningSuppressionIsUsed")]
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // values[0] is the device number and values[1] is the tree item. Null is returned
            // until both bindings have delivered a value.
            if (values[0] == DependencyProperty.UnsetValue || values[1] == DependencyProperty.UnsetValue)
            {
                return null;
            }
            int deviceI3D = (int)values[0];
            TreeItemViewModel treeItemView = ((TreeItemViewModel)values[1]);

            // A customer node without a Customer object looks the device up in its own Devices
            // list. When there is no match, the raw number is shown rather than the "unknown
            // device" text.
            if (treeItemView is CustomerTreeItemViewModel customer && customer.Customer == null)
            {
                return customer.Devices?.FirstOrDefault(x => x.I3D == deviceI3D)?.ShortName ?? deviceI3D.ToString();
            }

            // A category directly under such a customer uses the same Devices lookup.
            if (treeItemView is CategoryTreeItemViewModel category && category.Parent is CustomerTreeItemViewModel parentCustomer && parentCustomer.Customer == null)
            {
                return parentCustomer.Devices?.FirstOrDefault(x => x.I3D == deviceI3D)?.ShortName ?? deviceI3D.ToString();
            }

            // All other nodes collect every device below them in the tree and search that list.
            // When there is no match, the localized "unknown device" text with the number is
            // shown.
            List<AssetManagementDeviceDTO> list = new List<AssetManagementDeviceDTO>();
            GetDevices(treeItemView, list);
            return list.FirstOrDefault(x => x.I3D == (int)values[0]) != null ? list.FirstOrDefault(x => x.I3D == (int)values[0]).ShortName : string.Format(LocalizedStrings.DeviceI3DToNameConverter_unbekanntes_Device___0_, values[0]);
        }

        /// <summary>Converts a binding target value to the source binding values.</summary>
        /// <param name="value">The value that the binding target produces.</param>
        /// <param name="targetTypes">The array of types to convert to. The array length indicates the number and types of values that are suggested for the method to return.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>An array of values that have been converted from the target value back to the source values.</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Recurses through customer, site and category children and appends each device node's
        /// Device, depth first. Other node types add nothing. The list is filled in place and the
        /// caller owns it.
        /// </summary>
        public void GetDevices(TreeItemViewModel treeItem, List<AssetManagementDeviceDTO> deviceList)
        {
            if (treeItem is CustomerTreeItemViewModel customerItem)
            {
                foreach (TreeItemViewModel child in customerItem.Children)
                {
                    GetDevices(child, deviceList);
                }
            }

            if (treeItem is CustomerSiteTreeItemViewModel siteItem)
            {
                foreach (TreeItemViewModel child in siteItem.Children)
                {
                    GetDevices(child, deviceList);
                }
            }

            if (treeItem is CategoryTreeItemViewModel categoryItem)
            {
                foreach (TreeItemViewModel child in categoryItem.Children)
                {
                    GetDevices(child, deviceList);
                }
            }

            if (treeItem is DeviceTreeItemViewModel deviceItem)
            {
                deviceList.Add(deviceItem.Device);
            }
        }
    }
}
