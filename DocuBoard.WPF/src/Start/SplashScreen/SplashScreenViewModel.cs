/*
 * Supplies the splash screen with a status line and one help tip picked at random. The tips are a
 * list of localized strings, with one extra tip added when the MonitoringTree feature is on.
 * Callers push new status text through UpgradeProgressStatus while startup runs.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Implementations.Branding;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Setup;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.Start.SplashScreen
{
    public class SplashScreenViewModel : Screen
    {
        private string _help;
        private string _progressStatus;

        public SplashScreenViewModel(string firstProgressStatus)
        {
            ProgressStatus = firstProgressStatus;
            // Next's upper bound is exclusive, so with three tips the index is 0, 1 or 2, and with
            // the monitoring tip it is 0 to 3.
            int randomNumber = new System.Random().Next(0, HelpTexts.Count);
            // HelpTexts builds a new list on every read, so Count above and this index each build
            // their own list; both give the same contents as long as Features.MonitoringTree keeps
            // its value.
            Help = HelpTexts[randomNumber];
            ProductBranding = ProductBrandingConfig.ProductBranding;
        }

        public IProductBranding ProductBranding { get; }

        public string Help
        {
            get => _help;
            set
            {
                if (value == _help)
                    return;
                _help = value;

                NotifyOfPropertyChange(() => Help);
            }
        }

        public string ProgressStatus
        {
            get => _progressStatus;
            // Unlike Help, this always raises a change notice, even when the same text is set
            // again.
            private set
            {
                _progressStatus = value;
                NotifyOfPropertyChange(() => ProgressStatus);
            }
        }

        private List<string> HelpTexts => GetHelpTexts();

        /// <summary>
        /// The one-millisecond delay makes the method give control back after setting the status,
        /// so the bound text can update before the caller goes on.
        /// </summary>
        public async Task UpgradeProgressStatus(string progressStatus)
        {
            ProgressStatus = progressStatus;
            await Task.Delay(1);
        }

        private List<string> GetHelpTexts()
        {
            var helpTexts = new List<string>
            {
                LocalizedStrings.GetHelpTexts_WusstenSieSchonMitHilfeDerWebAccountsKönnenSieZugängeFürIhreKundenAnlegen,
                LocalizedStrings.GetHelpTexts_ManagedDalrotiaAntivirusAbSofortInDerBrimeVan,
                LocalizedStrings.GetHelpTexts_ZeitgesteuerteInventarisierungenKönnnenNunImInventarisierungswizardAngelegtWerden
            };

            if (Features.MonitoringTree)
            {
                helpTexts.Add(LocalizedStrings.GetHelpTexts_SieKönnenJetztAuchIhreMonitoringChecksMitDerBrimeVanInventoryVerwalten);
            }

            return helpTexts;
        }
    }
}
