/*
 * Holds the preview list of devices for a conditional assignment, pairing each device with its
 * customer, and shows it under a localized display name.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using Zenvirix.MVVM.Util.Util.Extensions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bradefen.Data.WebServices.Sales.Customers;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment
{
    public class MonConditionalAssignmentDeviceListViewModel : Screen
    {
        #region Private Members

        private ObservableCollection<ConditionalAssignmentDevicePreviewItem> _devices;
        #endregion Private Members

        #region Constructors
        public MonConditionalAssignmentDeviceListViewModel()
        {
            DisplayName = LocalizedStrings.DesignView_Vorschau;
        }
        #endregion Constructors

        #region Properties

        public ObservableCollection<ConditionalAssignmentDevicePreviewItem> Devices
        {
            get => _devices;
            set => Set(ref _devices, value, nameof(Devices));
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Each call replaces Devices with a new collection, so a bound view is notified of the
        /// swap and then sees the items added one by one. Each device is matched to the first
        /// customer whose I3D equals its CustomerI3D. When no customer matches, the item gets null
        /// and its sort key Customer?.Name is null.
        /// </summary>
        public void Initialize(List<AssetManagementDeviceTreeInformationDTO> devices, List<CustomerPreviewDTO> customers)
        {
            Devices = new ObservableCollection<ConditionalAssignmentDevicePreviewItem>();
            foreach (var device in devices)
            {
                Devices.AddSorted(new ConditionalAssignmentDevicePreviewItem(device, customers.FirstOrDefault(x => x.I3D == device.CustomerI3D)), x => x.Customer?.Name);
            }
        }

        #endregion Methods
    }
}
