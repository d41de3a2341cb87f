/*
 * Represents one logical drive as a leaf in the navigation tree and as a single grid row.
 * Initialize must run first, because it stores the DTO that DisplayText, Data and Columns read. It
 * also picks the node image from the drive type and a BitLocker badge from the lock status. The
 * column set extends the parent's list with file system, encryption text, Id and BitLocker status,
 * and the Id header is the property name itself rather than a localized string.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Resources;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.DataExplorer.DynamicGridView;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Collections.Generic;
using System.Windows;
using System.Runtime.ExceptionServices;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Bitlocker;
using Bradefen.Interfaces.LogicalDevice;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware.HardwareLogicalDevice
{
    /// <summary>
    /// HardwareLogicalDeviceRootTreeItemViewModel creates instances through IoC and passes in DTOs
    /// whose capacities already hold gigabyte strings.
    /// </summary>
    public class HardwareLogicalDeviceTreeItemViewModel : TreeItemViewModel
    {
        public HardwareLogicalDeviceTreeItemViewModel(IEventAggregator eventAggegator) : base(eventAggegator)
        {

        }

        /// <summary>
        /// Das Daten Objekt dieses Zweig im Baum das Daten hält
        /// </summary>
        public AssetManagementLogicalDeviceDTO LogicalDevice { get; set; }

        /// <summary>
        /// Der anzeigen Text dieses Baumelementes
        /// </summary>
        public override string DisplayText => LogicalDevice.VolumeName ?? string.Empty;

        /// <summary>
        /// Die Daten die auch im Data Explorer angezeigt werden nicht die bearbeitet werden
        /// </summary>
        public override IList<object> Data => new[] { LogicalDevice };

        /// <summary>
        /// Die Spalten angezeigt im DataExplorer
        /// </summary>

        public override DisplayColumn[] Columns => new DisplayColumn[] { new DisplayColumn(LocalizedStrings.HardwareLogicalDeviceRootTreeItemViewModel_LaufwerkName, nameof(AssetManagementLogicalDeviceDTO.VolumeName)),
            new DisplayColumn(LocalizedStrings.HardwareLogicalDeviceRootTreeItemViewModel_FreieKapazitätInGB, nameof(AssetManagementLogicalDeviceDTO.FreeCapacity)),
            new DisplayColumn(LocalizedStrings.HardwareLogicalDeviceRootTreeItemViewModel_MaximaleKapazitätInGB, nameof(AssetManagementLogicalDeviceDTO.MaxCapacity)),
            new DisplayColumn(LocalizedStrings.HardwareLogicalDeviceTreeItemViewModel_Filesystem, nameof(AssetManagementLogicalDeviceDTO.Filesystem)),
            new DisplayColumn(LocalizedStrings.CustomDeviceSettingsViewModel_DoInitialize_Verschlüsselt, nameof(AssetManagementLogicalDeviceDTO.EncryptionText)),
            new DisplayColumn(nameof(AssetManagementLogicalDeviceDTO.Id), nameof(AssetManagementLogicalDeviceDTO.Id)),
            new DisplayColumn(LocalizedStrings.BitlockerManagementView_BitlockerStatus, nameof(AssetManagementLogicalDeviceDTO.BitlockerStatus))
        };

        /// <summary>
        /// DisplayText dereferences LogicalDevice, so it must not be read before this call.
        /// </summary>
        public void Initialize(AssetManagementLogicalDeviceDTO data)
        {
            LogicalDevice = data;
            // Only an open or closed lock shows the badge: LockOpen gets the grey unlocked image
            // and LockClosed gets the lock image.
            switch (data.BitlockerStatus)
            {
                case AssetManagementBitlockerLockStatus.LockOpen:
                    BitLockerVisibility = Visibility.Visible;
                    BitLockerImage = UnlockedGray;
                    break;
                case AssetManagementBitlockerLockStatus.LockClosed:
                    BitLockerVisibility = Visibility.Visible;
                    BitLockerImage = Lock;
                    break;
                // Any other status leaves BitLockerVisibility and BitLockerImage as they were, so
                // no badge is set here.
                default:
                    break;
            }

            // Removable drives get the USB stick image and CD-ROM drives get the CD image.
            switch (data.DriveType)
            {
                case LogicalDeviceDriveType.Removable:
                    Image = new BitmapImage(ResourceLinks.USBStick);
                    break;
                case LogicalDeviceDriveType.CDRom:
                    Image = new BitmapImage(ResourceLinks.CD);
                    break;
                // Any type other than Removable and CDRom falls back to the partition image, so
                // every call sets Image.
                default:
                    Image = new BitmapImage(ResourceLinks.Partitionen); 
                    break;
            }
        }
    }
}
