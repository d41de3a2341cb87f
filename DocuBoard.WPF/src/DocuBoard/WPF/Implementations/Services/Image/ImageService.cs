/*
 * Gives the UI resource URIs for icons of products, operating systems, hardware, services and
 * report features, and picks a device icon from a device class string. Each Uri property reads its
 * ResourceLinks entry on every access and stores nothing. Several properties reuse one link under
 * another name. DeviceClassToImage turns a class string into an ImageSource through GetCachedImage
 * and falls back to the Windows icon.
 */
using DocuBoard.Contracts.Images;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Windows.Media;

namespace DocuBoard.WPF.Implementations.Services.Image
{
    /// <summary>
    /// Collection of images used in Docuboard.WPF.
    /// </summary>
    public class ImageService : IImageService
    {
        public Uri Antivirus => ResourceLinks.AntivirusProducts;
        public Uri Linux => ResourceLinks.Linux;
        public Uri ActiveDirectory => ResourceLinks.Active_Directory;
        public Uri DHCP => ResourceLinks.DHCP_Server;
        public Uri HyperV => ResourceLinks.HyperV;
        public Uri DNS => ResourceLinks.DNS;
        public Uri Backup => ResourceLinks.Backups;
        public Uri EvteTo => ResourceLinks.EvteTo;
        public Uri AuthorisationAnalysis => ResourceLinks.AuthorisationAnalysis;
        public Uri PrinterCountColor => ResourceLinks.PrinterCountColor;
        public Uri IIS => ResourceLinks.IIS;
        public Uri SqlServer => ResourceLinks.SQL_Server;
        public Uri ExchangeServer => ResourceLinks.Exchange_Server;
        public Uri Mac => ResourceLinks.Mac;
        public Uri SNMP => ResourceLinks.SNMP;
        public Uri Deployment => ResourceLinks.Deployment;
        public Uri Windows => ResourceLinks.Windows;
        public Uri Report => ResourceLinks.Report;
        public Uri LocalMaschiene => ResourceLinks.LocalMaschiene;
        public Uri DeviceConfiguration => ResourceLinks.DeviceConfiguration;
        public Uri Os => ResourceLinks.Betriebssystem;
        public Uri WindowsServices => ResourceLinks.Dienste;
        public Uri WindowsUpdates => ResourceLinks.Updates;
        public Uri Driver => ResourceLinks.Treiber;
        public Uri LogicalDevice => ResourceLinks.LogicalDevice;
        public Uri NetworkAdapter => ResourceLinks.NetworkAdapter;
        /// <summary>
        /// Network drives reuse the Documents link rather than a drive-specific one.
        /// </summary>
        public Uri NetworkDrive => ResourceLinks.Documents;
        public Uri USB => ResourceLinks.USB;
        public Uri VideoController => ResourceLinks.VideoController;
        public Uri RAID => ResourceLinks.RAID;
        /// <summary>
        /// Points at the same link as PrinterCountColor, so both names give one icon.
        /// </summary>
        public Uri PrinterColor => ResourceLinks.PrinterCountColor;
        public Uri CPU => ResourceLinks.CPU;
        public Uri Mainboard => ResourceLinks.Mainboard;
        public Uri RAM => ResourceLinks.RAM;
        public Uri PhysicalDrive => ResourceLinks.PhysicalDevice;
        public Uri OsFeatures => ResourceLinks.OsFeatures;
        public Uri Monitors => ResourceLinks.Monitors;
        public Uri Software => ResourceLinks.Software;
        public Uri WindowsEventlog => ResourceLinks.WindowsEventlog;
        public Uri Dalrotia => ResourceLinks.Dalrotia;
        public Uri Veeam => ResourceLinks.Veeam;
        public Uri Symantec => ResourceLinks.Symantec;
        public Uri Arcserve => ResourceLinks.Arcserve;
        public Uri Acronis => ResourceLinks.Acronis;
        public Uri WindowsFirewall => ResourceLinks.WindowsFirewall;
        public Uri RemoveSoftware => ResourceLinks.RemoveSoftware;
        public Uri Igel => ResourceLinks.Igel;
        public Uri Text => ResourceLinks.Text;
        public Uri Bitlocker => ResourceLinks.LockedBlue;

        /// <summary>
        /// Matches deviceClass against three SampleDataConstants values by exact, case-sensitive
        /// string equality. For example, the Linux constant yields the Linux image. Any other
        /// string, such as a Windows class or an unknown or differently cased one, reaches default
        /// and yields the Windows image.
        /// </summary>
        public ImageSource DeviceClassToImage(string deviceClass)
        {
            switch (deviceClass)
            {
                case SampleDataConstants.DeviceClassMac:
                    return ResourceLinks.Mac.GetCachedImage();

                case SampleDataConstants.DeviceClassLinux:
                    return ResourceLinks.Linux.GetCachedImage();

                case SampleDataConstants.DeviceClassIgel:
                    return ResourceLinks.Igel.GetCachedImage();

                default:
                    return ResourceLinks.Windows.GetCachedImage();
            }
        }
    }
}
