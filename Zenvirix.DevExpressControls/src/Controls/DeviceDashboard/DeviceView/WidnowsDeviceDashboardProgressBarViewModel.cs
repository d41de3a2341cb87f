/*
 * Holds the display state for one logical drive's usage bar. Initialize takes a drive record,
 * derives the used bytes from its maximum and free capacity strings, builds a label from the
 * volume name, and stores the record. Each property setter returns early on an unchanged value and
 * otherwise raises a Caliburn.Micro change notification, so bound views refresh. The drive icon is
 * not kept in a field and is rebuilt on every read.
 */
using Caliburn.Micro;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Zenvirix.Controls.Resources;

namespace Zenvirix.DevExpressControls.Controls.DeviceDashboard.DeviceView
{
    public class WidnowsDeviceDashboardProgressBarViewModel: Screen
    {
        #region private
        private long _usedCapacity;
        private string _driveName;
        private AssetManagementLogicalDeviceDTO _hardDrive;
        #endregion
        #region Public Methodes
        /// <summary>
        /// Initializes the progress bar with the specified hard disk.
        /// </summary>
        /// <param name="hardDisk">The hard disk whose used capacity and name are displayed.</param>
        public void Initialize(AssetManagementLogicalDeviceDTO hardDisk)
        {
            if (!string.IsNullOrWhiteSpace(hardDisk.MaxCapacity) && !string.IsNullOrWhiteSpace(hardDisk.FreeCapacity))
            {
                // Used capacity is max minus free, e.g. MaxCapacity "500" and FreeCapacity "200"
                // give 300. If either string is blank, UsedCapacity keeps its previous value; a
                // non-numeric string makes long.Parse throw.
                UsedCapacity = long.Parse(hardDisk.MaxCapacity) - long.Parse(hardDisk.FreeCapacity);
            }
        
            // The label is reset first so repeated Initialize calls don't keep appending. A short
            // name such as "C:\" gives "Festplatte C:\", while a longer name like "Data" gives "
            // Data" with a leading space. VolumeName must not be null, since its Length is read.
            DriveName = string.Empty;
            if(hardDisk.VolumeName.Length <= 3)
            {
                DriveName += "Festplatte";
            }
            DriveName += " " +  hardDisk.VolumeName;
            HardDrive = hardDisk;                
        }
        public AssetManagementLogicalDeviceDTO HardDrive
        {
            get => _hardDrive;
            set
            {
                if (Equals(value, _hardDrive))
                {
                    return;
                }

                _hardDrive = value;
                NotifyOfPropertyChange(nameof(HardDrive));
            }
        }

        public BitmapImage Harddisk
        {
            // A new BitmapImage is built from ResourceLinks.Hdd on each get, so every binding read
            // loads the image again.
            get => new BitmapImage(ResourceLinks.Hdd);
        }
        public long UsedCapacity
        {
            get
            {               
                return _usedCapacity;
            }
            set
            {
                if(value == _usedCapacity)
                {
                    return;
                }
                _usedCapacity = value;
                NotifyOfPropertyChange(() =>UsedCapacity);
            }
        }
        public string DriveName
        {
            get
            {
                return _driveName;
            }
            set
            {
                if (value == _driveName)
                {
                    return;
                }
                _driveName = value;
                NotifyOfPropertyChange(() => DriveName);
            }
        }
        #endregion
    }
}
