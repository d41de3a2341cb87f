/*
 * Maps an InstallationInformationenum value to the resource link for its icon, so that a WPF
 * binding can show an image for an install state; the conversion works in one direction only.
 */
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation.Tree;
using System;
using System.Globalization;
using System.Windows.Data;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.UpdateDeviceInformation
{
    public class InstallInformationToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Input that is not an InstallationInformationenum, or an enum value with no case
            // below, falls through to null.
            if (value is InstallationInformationenum installationInformation)
            {
                switch (installationInformation)
                {
                    case InstallationInformationenum.Installed:
                        return ResourceLinks.SoftwarePackagesUpToDate;

                    case InstallationInformationenum.NotInstalled:
                        return ResourceLinks.SoftwarePackages;

                    case InstallationInformationenum.SetToInstall:
                        return ResourceLinks.SoftwarePackagesUpdateAvailable;

                    case InstallationInformationenum.Error:
                        return ResourceLinks.SoftwarePackagesRemove;
                }
            }

            return null;
        }

        /// <summary>
        /// Reverse conversion is not supported, so a binding using this converter must be one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
