/*
 * Three switches choose which inventory parts to collect: applications, drivers and the event log.
 * Each switch raises PropertyChanged with its own name when set, so listeners learn of every
 * change.
 */
using DocuBoard.DataObjects.Annotations;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace DocuBoard.Contracts.Inventory.DataObjects
{
    [DataContract]
    public class InventorySpeedingUpParameter : INotifyPropertyChanged
    {
        private bool _inventoryApplications;
        private bool _inventoryDriver;
        private bool _inventoryEventLog;

        /// <summary>
        /// Defaults are applications and drivers on and the event log off. These setters fire
        /// events, but no handler can be attached yet, so nothing is notified.
        /// </summary>
        public InventorySpeedingUpParameter()
        {
            InventoryApplications = true;
            InventoryDriver = true;
            InventoryEventLog = false;
        }

        [DataMember]
        public bool InventoryApplications
        {
            get { return _inventoryApplications; }
            set
            {
                // The event is raised even when the new value equals the old one.
                _inventoryApplications = value;
                OnPropertyChanged();
            }
        }

        [DataMember]
        public bool InventoryDriver
        {
            get { return _inventoryDriver; }
            set
            {
                _inventoryDriver = value;
                OnPropertyChanged();
            }
        }

        [DataMember]
        public bool InventoryEventLog
        {
            get { return _inventoryEventLog; }
            set
            {
                _inventoryEventLog = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName supplies the calling property's name, so the InventoryDriver setter
            // passes "InventoryDriver". The null check skips the call when nobody has subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
