using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using Bradefen.Interfaces.DocuBoard.Device;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Helper;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.WinUpdate;
using System.Linq;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.InformationView
{
    /// <summary>
    /// windows update information model
    /// </summary>
    public class WindowsUpdateInformationModel : PropertyChangedBase
    {
        /// <summary>
        /// default ctor
        /// </summary>
        /// <param name="update">update dto</param>
        /// <param name="customerName">customer name</param>
        /// <param name="customerSiteName">customer site name</param>
        /// <param name="device">dedvice</param>
        public WindowsUpdateInformationModel(AssetManagementWindowsUpdateDTO update, string customerName, string customerSiteName, AssetManagementDeviceDTO device)
        {
            // This constructor resolves the display values itself from the DTO and the device. The
            // second constructor takes them already computed.
            Update = new WinUpdateModel(update);
            CustomerName = customerName;
            CustomerSiteName = customerSiteName;
            DeviceName = WindowsUpdateHelper.GetDeviceName(device);
            // Category names are joined with ", ", for example "Security Updates, Windows 10".
            // With no categories the result is an empty string.
            CategoryName = string.Join(", ", update.Categories.Select(x => x.Name)); ;
            // Only the first KB article is shown, prefixed with "KB", for example a value of
            // 5005565 gives "KB5005565". With no articles the result is an empty string.
            // Categories and KBArticles must not be null.
            KBNumber = update.KBArticles.Any() ? "KB" + update.KBArticles.FirstOrDefault()?.KBArticleGUID : string.Empty;
            Severity = WindowsUpdateHelper.GetSeverity(update.Categories);
        }

        /// <summary>
        /// secondary ctor
        /// </summary>
        /// <param name="update">update dto</param>
        /// <param name="customerName">customer name</param>
        /// <param name="customerSiteName">customer site name</param>
        /// <param name="deviceName">device name</param>
        /// <param name="categoryName">category name</param>
        /// <param name="kbNumber">kb article number</param>
        /// <param name="severity">severity</param>
        public WindowsUpdateInformationModel(WinUpdateModel update, string customerName, string customerSiteName, string deviceName, string categoryName, string kbNumber, WindowsUpdatesMsrcSeverityEnum severity)
        {
            // The model instance passed in is used directly and shared with the caller, not
            // copied, so edits through either reference show in both.
            Update = update;
            CustomerName = customerName;
            CustomerSiteName = customerSiteName;
            DeviceName = deviceName;
            CategoryName = categoryName;
            KBNumber = kbNumber;
            Severity = severity;
        }

        /// <summary>
        /// secondary ctor
        /// </summary>
        /// <param name="update">update dto</param>
        public WindowsUpdateInformationModel(AssetManagementWindowsUpdateDTO update)
        {
            // Customer, site and device names are left null here. The view has to cope with those
            // values missing.
            Update = new WinUpdateModel(update);
            CategoryName = string.Join(", ", update.Categories.Select(x => x.Name)); ;
            KBNumber = update.KBArticles.Any() ? "KB" + update.KBArticles.FirstOrDefault()?.KBArticleGUID : string.Empty;
            Severity = WindowsUpdateHelper.GetSeverity(update.Categories);
        }


        private WinUpdateModel _update;
        /// <summary>
        /// installed or available wind ows update
        /// </summary>
        public WinUpdateModel Update
        {
            get => _update;
            set => Set(ref _update, value);
        }

        private string _customerName;
        /// <summary>
        /// name of the customer
        /// </summary>
        public string CustomerName 
        {
            get => _customerName;
            set => Set(ref _customerName, value);
        }

        private string _customerSiteName;
        /// <summary>
        /// name of the customer site
        /// </summary>
        public string CustomerSiteName 
        {
            get => _customerSiteName;
            set => Set(ref _customerSiteName, value);
        }

        private string _deviceName;
        /// <summary>
        /// name of the device
        /// </summary>
        public string DeviceName 
        {
            get => _deviceName;
            set => Set(ref _deviceName, value);
        }

        private string _categoryName;
        /// <summary>
        /// name of the category
        /// </summary>
        public string CategoryName 
        {
            get => _categoryName;
            set => Set(ref _categoryName, value);
        }

        private WindowsUpdatesMsrcSeverityEnum _severity;
        /// <summary>
        /// severity of the update
        /// </summary>
        public WindowsUpdatesMsrcSeverityEnum Severity 
        {
            get => _severity;
            set => Set(ref _severity, value);
        }

        private string _kbNumber;
        /// <summary>
        /// kb article number
        /// </summary>
        public string KBNumber 
        {
            get => _kbNumber;
            set => Set( ref _kbNumber, value);
        }
    }
}
