/*
 * Lazily loads a device's installed applications for data binding. The owner passes in a delegate
 * that fetches the list, and Load calls it only while Applications is still null. IsLoading and
 * Applications raise PropertyChanged, so a bound view can show a busy state first and then the
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;

namespace BrimeVanDeviceTree.ContentControls.DeviceSoftware
{
    public class DeviceSoftwareViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Supplied by the owner at construction, so this class holds no knowledge of where the
        /// applications come from.
        /// </summary>
        private readonly Func<Task<List<AssetManagementApplicationDTO>>> _getApplications;

        private bool _isLoading;
        private List<AssetManagementApplicationDTO> _applications;

        public DeviceSoftwareViewModel(Func<Task<List<AssetManagementApplicationDTO>>> getApplications)
        {
            this._getApplications = getApplications;
        }

        public async Task Load()
        {
            // Acts as a cache: once a non-null list is stored, later calls return at once. A null
            // result leaves the next call free to fetch again, and so does a list assigned through
            // the public setter being cleared.
            if (this.Applications != null) return;

            // IsLoading is set before the await and cleared after it, so a binding sees true for
            // the whole fetch.
            this.IsLoading = true;
            this.Applications = await this._getApplications();
            this.IsLoading = false;
        }



        public bool IsLoading
        {
            get { return this._isLoading; }
            private set
            {
                this._isLoading = value;
                this.OnPropertyChanged();
            }
        }

        public List<AssetManagementApplicationDTO> Applications
        {
            get { return this._applications; }
            set
            {
                this._applications = value;
                this.OnPropertyChanged();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
