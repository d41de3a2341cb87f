/*
 * Holds a customer name, a site name and a device name as a bindable record. Each value sits in a
 * backing field and is written through the base class Set helper, which receives the field by
 * reference and a lambda naming the property.
 */
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    public class DeviceInfoModel : RiverModel
    {

        private string _customerName;
        private string _customerSiteName;
        private string _deviceName;

        /// <summary>
        /// Assigns through the properties rather than the fields, so each initial value also passes
        /// through Set.
        /// </summary>
        public DeviceInfoModel(string customerName, string customerSiteName, string deviceName)
        {
            CustomerName = customerName;
            CustomerSiteName = customerSiteName;
            DeviceName = deviceName;
        }

        public string CustomerName
        {
            get
            {
                return _customerName;
            }
            set
            {
                Set(ref _customerName, value, () => CustomerName);
            }
        }

        public string CustomerSiteName
        {
            get
            {
                return _customerSiteName;
            }
            set
            {
                Set(ref _customerSiteName, value, () => CustomerSiteName);
            }
        }

        public string DeviceName
        {
            get
            {
                return _deviceName;
            }
            set
            {
                Set(ref _deviceName, value, () => DeviceName);
            }
        }
    }
}
