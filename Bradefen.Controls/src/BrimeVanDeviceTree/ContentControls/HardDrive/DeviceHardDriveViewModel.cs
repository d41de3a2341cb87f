/*
 * Prepares one logical drive's data for display. Initialize derives the used byte count and a
 * display name from the transfer object and then stores the object itself. No property raises
 * change notifications, so Initialize has to run before a view binds.
 */
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.Monitoring;
using BrimeVanDeviceTree.Resources;

namespace BrimeVanDeviceTree.ContentControls.HardDrive
{
    public class DeviceHardDriveViewModel
    {
        private long _usedCapacity;
        private string _driveName;
        private AssetManagementLogicalDeviceDTO _hardDrive;

        public void Initialize(AssetManagementLogicalDeviceDTO hardDisk)
        {
            // Both capacities must be integer strings for long.Parse. For example, MaxCapacity
            // "500" and FreeCapacity "200" give UsedCapacity 300. If either value is blank,
            // UsedCapacity keeps its earlier value.
            if (!string.IsNullOrWhiteSpace(hardDisk.MaxCapacity) && !string.IsNullOrWhiteSpace(hardDisk.FreeCapacity))
            {
                this.UsedCapacity = long.Parse(hardDisk.MaxCapacity) - long.Parse(hardDisk.FreeCapacity);

            }

            this.DriveName = string.Empty;
            // hardDisk and its VolumeName must be non-null. A three-character name such as "C:\"
            // becomes "Festplatte C:\", while longer names are used unchanged.
            if (hardDisk.VolumeName.Length <= 3)
            {
                this.DriveName += "Festplatte ";
            }
            this.DriveName += hardDisk.VolumeName;

            this.HardDrive = hardDisk;
        }

        public AssetManagementLogicalDeviceDTO HardDrive
        {
            get { return this._hardDrive; }
            set
            {
                if (Equals(value, this._hardDrive)) return;
                this._hardDrive = value;
            }
        }


        public BitmapImage Harddisk
        {
            get
            {
                // Every read creates a new BitmapImage from the resource link.
                return new BitmapImage(ResourceLinks.HDD);
            }
        }

        public long UsedCapacity
        {
            get { return this._usedCapacity; }
            set
            {
                if (value == this._usedCapacity) return;
                this._usedCapacity = value;
            }
        }

        public string DriveName
        {
            get { return this._driveName; }
            set
            {
                if (value == this._driveName) return;
                this._driveName = value;
            }
        }
    }
}
