using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using Bradefen.Interfaces.BL;
using JetBrains.Annotations;
using BrimeVanDeviceTree.Interfaces.Services;
using BrimeVanDeviceTree.WebService;

namespace BrimeVanDeviceTree.ContentControls.Windows.LicensesDashboard
{
    public class LicensesDashboardViewModel : INotifyPropertyChanged
    {
        private readonly WebserviceSettings _settings;
        private readonly IDataService _webService;

        private ObservableCollection<DocuboardDashboardLicensesDTO> _licenses;
        private ObservableCollection<DocuboardDashboardLicensesDTO> _windowsLicenses;

        public LicensesDashboardViewModel(WebserviceSettings settings, DataService webService)
        {
            // Saving parameters for later access
            _settings = settings;
            _webService = webService;
            
            // Loading all needed data
            Load();
        }
        
        /// <summary>
        /// Loads all dashboard related data
        /// </summary>
        private async Task Load()
        {
            // Loading all licenses
            var licensesResult = await _webService.GetDashboardLicensesDataByCustomerI3D(_settings.CustomerI3D);
            
            // On the first failure, neither collection is assigned, so both grids keep their
            // previous (initially null) sources.
            if (licensesResult.Status == ResultStatus.Error)
            {
                MessageBox.Show("Beim Laden der Lizenzen ist folgender Fehler aufgetreten:\n" + licensesResult.Message);
                return;
            }
            
            // Loading windows licenses
            var windowsLicensesResult =
                await _webService.GetDashboardWindowsLicencesDataByCustomerI3D(_settings.CustomerI3D);
            if (windowsLicensesResult.Status == ResultStatus.Error)
            {
                MessageBox.Show("Beim Laden der Windows-Lizenzen ist folgender Fehler aufgetreten:\n" + windowsLicensesResult.Message);
                return;
            }

            // Passing results to the UI collections
            Licenses = new ObservableCollection<DocuboardDashboardLicensesDTO>(licensesResult.Data);
            WindowsLicenses = new ObservableCollection<DocuboardDashboardLicensesDTO>(windowsLicensesResult.Data);

            // Rename the office name to add count - helperfunction
            OfficeNameWithCount();
        }

        /// <summary>
        /// Datasource for display
        /// </summary>
        public ObservableCollection<DocuboardDashboardLicensesDTO> WindowsLicenses
        {
            get => _windowsLicenses;
            set
            {
                _windowsLicenses = value;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// Datasource for display
        /// </summary>
        public ObservableCollection<DocuboardDashboardLicensesDTO> Licenses
        {
            get => _licenses;
            set
            {
                _licenses = value;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// Renames the column accordingly with number and licenseName
        /// </summary>
        public void OfficeNameWithCount()
        {
            // Group by licenseName and count the number of items in each group
            var result = Licenses.GroupBy(g => g.Office);
            // Keys are the Office names before the count is appended. For example, three rows
            // named "Office 2016" give the entry "Office 2016" → 3.
            var licenseCount = result.ToDictionary(group => group?.FirstOrDefault()?.Office, group => group.Count());

            // Add count and licenseName and override existing licencesName
            foreach (var lic in Licenses)
            {
               // Produces "Name [n]", e.g. "Office 2016 [3]". Entries whose Office is null have no
               // dictionary key and get count 0.
               lic.Office = $"{lic.Office} [{licenseCount.FirstOrDefault(w => w.Key == lic.Office).Value}]";
            }
        }
        
        /// <summary>
        /// Renames the column accordingly without number and licenseName
        /// </summary>
        public void OfficeNameWithoutCount()
        {
            // Remove count and override existing licencesName
            foreach (var lic in Licenses)
            {
                    try
                    {
                        // Cuts at the space before '[', so "Office 2016 [3]" becomes "Office
                        // 2016". A name without '[' makes IndexOf return -1, and Remove(-2)
                        // throws.
                        lic.Office = lic.Office.Remove(lic.Office.IndexOf('[') - 1);
                    }
                    catch (System.ArgumentOutOfRangeException)
                    {
                        // The first name without a count stops the loop, so any rows after it stay
                        // unchanged.
                        break;
                    }
            }
        }

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
