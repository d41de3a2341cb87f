/*
 * Exposes read-only image Uris, one per inventory or system category, plus a lookup that turns a
 * device class string into a WPF ImageSource.
 */
using System;
using System.Windows.Media;

namespace DocuBoard.Contracts.Images
{
    /// <summary>
    /// All 49 Uri members are get-only, so callers can read an image location but never replace one
    /// through this interface.
    /// </summary>
    public interface IImageService
    {
        Uri Antivirus { get; }

        Uri Linux { get; }

        Uri ActiveDirectory { get; }

        Uri DHCP { get; }

        Uri HyperV { get; }

        Uri DNS { get; }

        Uri Backup { get; }

        Uri EvteTo { get; }

        Uri AuthorisationAnalysis { get; }

        Uri PrinterCountColor { get; }

        Uri IIS { get; }

        Uri SqlServer { get; }

        Uri ExchangeServer { get; }

        Uri Mac { get; }

        Uri SNMP { get; }

        Uri Deployment { get; }

        Uri Windows { get; }

        Uri Report { get; }

        Uri LocalMaschiene { get; }

        Uri DeviceConfiguration { get; }

        Uri Os { get; }

        Uri WindowsServices { get; }

        Uri WindowsUpdates { get; }

        Uri Driver { get; }

        Uri LogicalDevice { get; }

        Uri NetworkAdapter { get; }

        Uri NetworkDrive { get; }

        Uri USB { get; }

        Uri VideoController { get; }

        Uri RAID { get; }

        Uri PrinterColor { get; }

        Uri CPU { get; }

        Uri Mainboard { get; }

        Uri RAM { get; }

        Uri PhysicalDrive { get; }

        Uri OsFeatures { get; }

        Uri Monitors { get; }

        Uri Software { get; }

        Uri WindowsEventlog { get; }

        Uri Veeam { get; }

        Uri Symantec { get; }

        Uri Arcserve { get; }

        Uri Acronis { get; }

        Uri Dalrotia { get; }

        Uri WindowsFirewall { get; }

        Uri RemoveSoftware { get; }

        Uri Igel { get; }

        Uri Text { get; }

        Uri Bitlocker { get; }

        /// <summary>
        /// Unlike every other member, it takes an input and returns an ImageSource rather than a
        /// Uri; the interface fixes no result for an unrecognised class string.
        /// </summary>
        ImageSource DeviceClassToImage(string deviceClass);
    }
}
