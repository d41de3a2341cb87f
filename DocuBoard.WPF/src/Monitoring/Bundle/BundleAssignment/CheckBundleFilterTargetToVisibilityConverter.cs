/*
 * Maps a CheckBundleFilterTarget value to a WPF Visibility so that a XAML element is shown only
 * for certain filter targets. Most targets have a matching ShowWhen flag: the element is Visible
 * when that flag is true and Collapsed otherwise. Three targets are always collapsed whatever the
 * flags say. Any other target, and any input that is not a target (including null), gives Visible.
 * The flags belong to each converter instance, so one class can serve several elements with
 * different rules.
 */
using Bradefen.Interfaces.RMMMonitoring.Bundle;
using System;
using System.Windows;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment
{
    public class CheckBundleFilterTargetToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// The flags default to false, so a target whose flag is never set collapses the element.
        /// For example, an instance with only ShowWhenRoleSelected set returns Visible for
        /// DeviceRole and Collapsed for DeviceName.
        /// </summary>
        public bool ShowWhenDeviceNameSelected { get; set; }
        public bool ShowWhenRoleSelected { get; set; }
        public bool ShowWhenApplicationNameSelected { get; set; }
        public bool ShowWhenServiceNameSelected { get; set; }
        public bool ShowWhenOsNameSelected { get; set; }
        public bool ShowWhenAdOuNameSelected { get; set; }
        public bool ShowWhenDeviceClassSelected { get; set; }
        public bool ShowWhenManufacturerSelected { get; set; }
        public bool ShowWhenModelSelected { get; set; }
        public bool ShowWhenCustomerSiteNameSelected { get; set; }
        public bool ShowWhenCustomerSiteSpecialDeviceSelected { get; set; }
        public bool ShowWhenCustomCategoryIsSelected { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CheckBundleFilterTarget target;
            if (value is CheckBundleFilterTarget)
            {
                target = (CheckBundleFilterTarget)value;
            }
            else
            {
                // Null or a value of any other type gives Visible, so the element stays shown
                // until a target value is bound.
                return Visibility.Visible;
            }

            if (target == CheckBundleFilterTarget.DeviceName)
            {
                return ShowWhenDeviceNameSelected ? Visibility.Visible : Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceRole)
            {
                return ShowWhenRoleSelected ? Visibility.Visible : Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceApplicationName)
            {
                return ShowWhenApplicationNameSelected ? Visibility.Visible : Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceServiceName)
            {
                return ShowWhenServiceNameSelected ? Visibility.Visible : Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceOSName)
            {
                return ShowWhenOsNameSelected ? Visibility.Visible : Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceAdOuName)
            {
                return ShowWhenAdOuNameSelected ? Visibility.Visible : Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceClass)
            {
                return ShowWhenDeviceClassSelected ? Visibility.Visible : Visibility.Collapsed;
            }
            // These three targets have no flag and are collapsed by every converter instance.
            if (target == CheckBundleFilterTarget.DeviceHasLatestPatchManagementSuccess)
            {
                return Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceCustomerAccountNumber)
            {
                return Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceClusterStatus)
            {
                return Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceManufacturer)
            {
                return ShowWhenManufacturerSelected ? Visibility.Visible : Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceModel)
            {
                return ShowWhenModelSelected ? Visibility.Visible : Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceCustomerSite)
            {
                return ShowWhenCustomerSiteNameSelected ? Visibility.Visible : Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceCustomerSiteSpecialDeviceType)
            {
                return ShowWhenCustomerSiteSpecialDeviceSelected ? Visibility.Visible : Visibility.Collapsed;
            }
            if (target == CheckBundleFilterTarget.DeviceCustomCategory)
            {
                return ShowWhenCustomCategoryIsSelected ? Visibility.Visible : Visibility.Collapsed;
            }
            // A target that none of the branches above tests is shown, whatever the flags say.
            return Visibility.Visible;
        }

        /// <summary>
        /// Conversion is one-way only; a binding that writes back through this converter gets a
        /// NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
