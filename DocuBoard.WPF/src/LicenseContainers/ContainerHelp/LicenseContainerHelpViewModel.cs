/*
 * Help screen for license container management: it titles itself with a localized text, exposes a
 * combined help text and closes through its command.
 */
using System.Windows.Input;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.LicenseContainers.ContainerHelp
{
    public class LicenseContainerHelpViewModel : Caliburn.Micro.Screen
    {
        public LicenseContainerHelpViewModel()
        {
            this.DisplayName = LocalizedStrings.Hilfe;
            this.CreateContainerCommand = new DelegateCommand(this.CreateContainer);
        }

        /// <summary>
        /// Closes the screen with true as the dialog result; the returned task is not awaited, so
        /// the command returns before closing completes.
        /// </summary>
        private void CreateContainer()
        {
            this.TryCloseAsync(true);
        }

        public string HelpText
        {
            // Built on every read from five localized paragraphs joined with Environment.NewLine,
            // so there is no line break after the last paragraph and a changed resource string
            // shows on the next read.
            get
            {
                return LocalizedStrings.LicenseContainerHelpViewModel_WillkommenInDerLizenzcontainerverwaltung + System.Environment.NewLine + LocalizedStrings.LicenseContainerHelpViewModel_DiesesToolSollIhnenHelfenIhrenLizenzhaushaltZuÜberblicken + System.Environment.NewLine + LocalizedStrings.LicenseContainerHelpViewModel_EinLizenzcontainerFasstMehrereLizenzprodukteZusammenBeispielFürEinenContainerIstAdobeProdukte + System.Environment.NewLine + LocalizedStrings.LicenseContainerHelpViewModel_UnterEinemContainerKönnenProdukteAngelegtWerdenInWelchenAngegebenWerdenKannWoherSieIhreLizenzenHabenUndWievieleSieBesitzenAlsBeispielSieHabenDasProduktAdobePhotoshopUndAlsLizenzquelleHabenSieEinFirmenbundleMit200LizenzenGekauftSobaldSieIhrProduktFertigKonfiguriertHabenKönnenSieDiesesLinksImBaumAuswählenUndIhreInventarisierteSoftwareAusDerTabelleRechtsZuweisen + System.Environment.NewLine + LocalizedStrings.LicenseContainerHelpViewModel_AnhandDerAnzahlDerZugewiesenenInventarisiertenSoftwareUndDerAnzahlDerLizenzenImBesitzKönnenSieInDerAuswertungNunSehenWoNochLizenzenÜbrigSindOderZuVieleVerwendetWerden;
            }
        }

        public ICommand CreateContainerCommand { get; set; }
    }
}
