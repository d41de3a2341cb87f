/*
 * Loads a customer's licenses and Windows licenses through the dashboard service the first time
 * the screen is activated, and exposes them as bindable collections along with a loading flag.
 * Initialize must set the customer key before activation, because Load reads it. If either request
 * reports an error, a message box appears and neither collection is replaced. After a successful
 * load, each entry in Licenses gets a count suffix on its Office name for the group headers, which
 * OfficeNameWithoutCount strips again.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.CustomerDashboard;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard
{
    public sealed class LicensesDashboardViewModel : Screen
    {
        private readonly IDashboardService _dashboardService;
        private readonly IMessageManager _messageManager;
        private int _customerI3D;
        /// <summary>
        /// Set to true before loading starts and never reset, so a failed load is not retried when
        /// the screen is activated again.
        /// </summary>
        private bool _isLoaded;
        private BindableCollection<DocuboardDashboardLicensesDTO> _licenses;
        private BindableCollection<DocuboardDashboardLicensesDTO> _windowsLicenses;
        private bool _isLoading;

        public LicensesDashboardViewModel(IDashboardService dashboardService, IMessageManager messageManager)
        {
            _dashboardService = dashboardService;
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.Lizenzen;
        }

        public BindableCollection<DocuboardDashboardLicensesDTO> WindowsLicenses
        {
            get => _windowsLicenses;
            set
            {
                Set(ref _windowsLicenses, value);
            }
        }
        public BindableCollection<DocuboardDashboardLicensesDTO> Licenses
        {
            get => _licenses;
            set
            {
                Set(ref _licenses, value);
            }
        }
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                Set(ref _isLoading, value);
            }
        }

        public void Initialize(int customerI3D)
        {
            _customerI3D = customerI3D;
        }

        //Die Methode, die in der Screen-Klasse zum automatischen Ausführen des Ladeprozesses verwendet wird
        protected override async Task OnActivateAsync(System.Threading.CancellationToken token)
        {
            // Only the first activation loads data; later activations only call the base
            // implementation.
            if (!_isLoaded)
            {
                _isLoaded = true;
                await Load();
            }
            await base.OnActivateAsync(token);
        }

        private async Task Load()
        {
            // IsLoading stays true across both requests and is reset on every exit path.
            IsLoading = true;

            Result<List<DocuboardDashboardLicensesDTO>> licensesResult =
                await _dashboardService.GetDashboardLicensesDataByCustomerI3D(_customerI3D);
            //Fehler überprüfen
            if (licensesResult.IsError)
            {
                _messageManager.ShowError(
                    LocalizedStrings.LicensesDashboardViewModel_Load_BeimLadenDerLizenzenIstFolgenderFehlerAufgetreten +
                    "\nFehler: " + licensesResult.Message, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                IsLoading = false;
                return;
            }

            // Windows licenses are requested only after the first request succeeded, so a failure
            // here leaves Licenses unchanged (null on the first load).
            Result<List<DocuboardDashboardLicensesDTO>> windowsLicensesResult =
                await _dashboardService.GetDashboardWindowsLicencesDataByCustomerI3D(_customerI3D);
            //Fehler überprüfen
            if (windowsLicensesResult.IsError)
            {
                _messageManager.ShowError(
                    LocalizedStrings.LicensesDashboardViewModel_Load_BeimLadenDerWindowsLizenzenIstFolgenderFehlerAufgetreten +
                    "\nFehler: " + windowsLicensesResult.Message, LocalizedStrings.Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                IsLoading = false;
                return;
            }

            // Both collections are replaced together, only after both requests succeeded.
            Licenses = new BindableCollection<DocuboardDashboardLicensesDTO>(licensesResult.Data);
            WindowsLicenses = new BindableCollection<DocuboardDashboardLicensesDTO>(windowsLicensesResult.Data);
            // Must run after Licenses is assigned because it reads that collection; running it
            // again would add a second count suffix.
            OfficeNameWithCount();
            IsLoading = false;
        }

        //Officenamen für die Gruppierungsüberschriften in der licensesDashboardView mit der Countanzahl anzeigen lassen
        public void OfficeNameWithCount()
        {
            // Counts are computed on the unmodified names before the loop changes them. For
            // example, entries "A", "A", "B" give {A: 2, B: 1} and become "A [2]", "A [2]", "B
            // [1]".
            var grouped = Licenses.GroupBy(g => g.Office);

            var result = grouped.ToDictionary(
                group => group?.FirstOrDefault()?.Office,
                group => group.Count()
            );

            // Each lookup reads the entry's Office before it is overwritten, so it still matches a
            // dictionary key.
            foreach (var lic in Licenses)
            {
                //"{0} [Anzahl]"
                lic.Office = string.Format("{0} [{1}]", lic.Office, result.FirstOrDefault(w => w.Key == lic.Office).Value);
            }
        }

        //Officenamen für die Gruppierungsüberschriften in der licensesDashboardView ohne die Countanzahl anzeigen lassen
        public void OfficeNameWithoutCount()
        {
            // Cuts each name just before the space that precedes the first '[', so "A [2]" becomes
            // "A". A name without '[' makes Remove receive -2 and throw, which ends the loop and
            // leaves that entry and all later ones unchanged.
            foreach (DocuboardDashboardLicensesDTO lic in Licenses)
            {
                try
                {
                    //" [5]" löschen
                    lic.Office = lic.Office.Remove(lic.Office.IndexOf('[') - 1);
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    //Bei einem Fehler wird die Verarbeitung beendet
                    return;
                }
            }
        }
    }
}
