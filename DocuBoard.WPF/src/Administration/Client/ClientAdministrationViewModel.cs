/*
 * Backs the client administration screen. On construction it loads the active countries and then
 * all extended mandatory records, and it exposes commands to create, save and delete clients and
 * to set or clear the eight logo slots of the selected client. SelectedClient is the state shared
 * by every command. Setting it syncs SelectedCountry and the four bank ESR flags from the client,
 * and those properties in turn write their values back into the selected client. Saving, deleting
 * and logo changes all go through SaveMandatoryExtended: a save sends State 1 and a delete sends
 * State 0. Outcomes are reported through the message manager.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Administration.MandatoryArea;
using Bradefen.Data.WebServices.Administration.MasterData;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Images;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Microsoft.VisualStudio.Threading;
using DocuBoard.WPF.Resources;
using Forms = System.Windows.Forms;

namespace DocuBoard.WPF.Views.Administration.Client
{
    public sealed class ClientAdministrationViewModel : Screen
    {
        private readonly IMandatoryService _mandatoryService;
        private readonly ICountryService _countryService;
        private readonly IMessageManager _messageManager;
        /// <summary>
        /// LoadClients replaces this collection as a whole, while Save and Delete add and remove
        /// items in place.
        /// </summary>
        private ObservableCollection<MandatoryExtendedDTO> _allClients;
        private MandatoryExtendedDTO _selectedClient;
        private ObservableCollection<CountryDTO> _countries;
        private CountryDTO _selectedCountry;
        /// <summary>
        /// These four flags mirror SelectedClient.ESR as radio-style choices. SelectESR leaves at
        /// most one of them true.
        /// </summary>
        private bool _bankOneEsr;
        private bool _bankTwoEsr;
        private bool _bankThreeEsr;
        private bool _bankFourEsr;
        private bool _isLoading;

        /// <summary>
        /// AllClients starts empty so that bindings have a collection before LoadClients replaces
        /// it. LoadData is started without being awaited, so the constructor returns before any
        /// data arrives, and IsLoading reports the progress.
        /// </summary>
        public ClientAdministrationViewModel(IMandatoryService mandatoryService, ICountryService countryService, IMessageManager messageManager)
        {
            AllClients = new ObservableCollection<MandatoryExtendedDTO>();
            _mandatoryService = mandatoryService;
            _countryService = countryService;
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.ClientAdministrationViewModel_ClientAdministrationViewModel_MandantenVerwaltung;
            InitializeCommands();
            LoadData().Forget();
        }

        /// <summary>
        /// Setting the flag to true writes its bank number (4 here, and 3, 2 and 1 for the other
        /// three flags) into SelectedClient.ESR. Setting it to false leaves ESR untouched, so the
        /// flag most recently set to true decides the value.
        /// </summary>
        public bool BankFourESR
        {
            get => _bankFourEsr;

            set
            {
                Set(ref _bankFourEsr, value);

                if (BankFourESR)
                    SelectedClient.ESR = 4;

            }
        }

        public bool BankThreeESR
        {
            get => _bankThreeEsr;

            set
            {
                Set(ref _bankThreeEsr, value);

                if (BankThreeESR)
                    SelectedClient.ESR = 3;

            }
        }

        public bool BankTwoESR
        {
            get => _bankTwoEsr;

            set
            {
                Set(ref _bankTwoEsr, value);

                if (BankTwoESR)
                    SelectedClient.ESR = 2;

            }
        }

        public bool BankOneESR
        {
            get => _bankOneEsr;

            set
            {
                Set(ref _bankOneEsr, value);

                if (BankOneESR)
                    SelectedClient.ESR = 1;
            }
        }

        /// <summary>
        /// Each assignment is copied into SelectedClient.Country, including the one made by the
        /// SelectedClient setter, so choosing a country in the UI edits the selected client
        /// directly.
        /// </summary>
        public CountryDTO SelectedCountry
        {
            get => _selectedCountry;
            set
            {
                Set(ref _selectedCountry, value);
                SelectedClient.Country = SelectedCountry;
            }
        }
        public ObservableCollection<CountryDTO> Countries
        {
            get => _countries;
            set => Set(ref _countries, value);
        }

        /// <summary>
        /// After the change, the setter looks up the country in Countries that has the same I3D, so
        /// the selection holds the loaded instance rather than the client's own copy. If no country
        /// matches, SelectedCountry becomes null and that null is written back to the client. When
        /// the new client has no country at all, SelectedCountry is left unchanged.
        /// </summary>
        public MandatoryExtendedDTO SelectedClient
        {
            get => _selectedClient;
            set
            {
                Set(ref _selectedClient, value);

                if (SelectedClient?.Country != null)
                    SelectedCountry = Countries.FirstOrDefault(w => w.I3D == SelectedClient.Country.I3D);

                // Rebuilds the four bank flags from the newly selected client's ESR value.
                SelectESR();
            }
        }

        public ObservableCollection<MandatoryExtendedDTO> AllClients
        {
            get => _allClients;
            set => Set(ref _allClients, value);
        }

        /// <summary>
        /// Countries are loaded before clients because the SelectedClient setter searches
        /// Countries. IsLoading stays true while both loads run.
        /// </summary>
        private async Task LoadData()
        {
            IsLoading = true;
            await LoadCountries();
            await LoadClients();
            IsLoading = false;
        }

        /// <summary>
        /// LoadLogo and RemoveLogo take the logo slot number (1 to 8) as their command parameter.
        /// </summary>
        private void InitializeCommands()
        {
            NewCommand = new DelegateCommand(New);
            DeleteCommand = new DelegateCommand(Delete);
            EditCommand = new DelegateCommand(Edit);
            SaveCommand = new DelegateCommand(Save);
            LoadLogoCommand = new DelegateCommand<int>(LoadLogo);
            RemoveLogoCommand = new DelegateCommand<int>(RemoveLogo);
            SaveLogoCommand = new DelegateCommand(SaveLogo);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public ICommand NewCommand { get; set; }

        public ICommand DeleteCommand { get; set; }

        public ICommand EditCommand { get; set; }

        public ICommand SaveCommand { get; set; }

        public ICommand LoadLogoCommand { get; set; }

        public ICommand RemoveLogoCommand { get; set; }

        public ICommand SaveLogoCommand { get; set; }

        /// <summary>
        /// Saves the whole selected client, not only its logos, and reports the outcome. Unlike
        /// Save, it runs no validation and does not touch State, Country or Address.
        /// </summary>
        private async void SaveLogo()
        {
            if (SelectedClient == null)
                return;

            Result<MandatoryExtendedDTO> result = await _mandatoryService.SaveMandatoryExtended(SelectedClient);
            if (result.IsSuccess)
            {
                _messageManager.Show(string.Format(LocalizedStrings.ClientAdministrationViewModel_SaveLogo_SpeichernDesMandanten0Erfolgreich, SelectedClient.Mandator), LocalizedStrings.ClientAdministrationViewModel_SaveLogo_SpeichernErfolgreich, MessageBoxButton.OK,
                    MessageBoxImage.Information);
            }
            else
            {
                // The format arguments are the client name, the service message and a line break.
                _messageManager.Show(string.Format(LocalizedStrings.ClientAdministrationViewModel_SaveLogo_SpeichernDesMandanten0Fehlgeschalgen21, SelectedClient.Mandator, result.Message, Environment.NewLine), LocalizedStrings.ClientAdministrationViewModel_SaveLogo_SpeichernFehlgeschlagen, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// A slot is cleared by storing an empty array rather than null.
        /// AssignImageToCorrectProperty then saves this change straight away.
        /// </summary>
        private void RemoveLogo(int parameter)
        {
            AssignImageToCorrectProperty(new byte[0], parameter);
        }

        /// <summary>
        /// Lets the user pick one file, shrinks it to a thumbnail of the configured mandant image
        /// width and height, and encodes the result as JPEG. The bytes go into the slot given by
        /// parameter.
        /// </summary>
        private void LoadLogo(int parameter)
        {
            var openFileDialog = new Forms.OpenFileDialog
            {
                Filter = LocalizedStrings.ClientAdministrationViewModel_LoadLogo_BildAuswählen + DocuBoard.WPF.Setup.Features.TextProcessingPlaceholderForCarriageReturn + DocuBoard.WPF.Setup.Features.JpgFileExtension + DocuBoard.WPF.Setup.Features.JpegImageFilterContent,
                Multiselect = false
            };

            Forms.DialogResult dialogResult = openFileDialog.ShowDialog();
            // Both OK and Yes count as a confirmed selection; any other result leaves the slot
            // unchanged.
            if (dialogResult == Forms.DialogResult.OK || dialogResult == Forms.DialogResult.Yes)
            {
                var image = new BitmapImage(new Uri(openFileDialog.FileName));
                BitmapImage thumbnail =
                    BitmapImageHelper.ImageToThumbnail(image, DocuBoard.WPF.Setup.Features.MandantImageWidth, DocuBoard.WPF.Setup.Features.MandantImageHeight);
                // The thumbnail is what gets re-encoded, not the original file, so the stored
                // bytes have the thumbnail's size.
                var encode = new JpegBitmapEncoder();
                encode.Frames.Add(BitmapFrame.Create(thumbnail));

                using (var memoryStream = new MemoryStream())
                {
                    encode.Save(memoryStream);
                    // ToArray copies the encoded bytes out before the stream is disposed.
                    AssignImageToCorrectProperty(memoryStream.ToArray(), parameter);
                }
            }
                
        }

        /// <summary>
        /// Runs only when a client is selected. It validates first, then marks the client active
        /// with State 1, fills Country (using an empty CountryDTO when no country is selected),
        /// builds Address from street, postal code and city through a format placeholder, and
        /// saves.
        /// </summary>
        private async void Save()
        {
            if (SelectedClient != null)
            {
                Result result = ValidateSelectedClient();
                if (result.IsError)
                {
                    // The validation message serves as both the text and the caption.
                    _messageManager.Show(result.Message, result.Message, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                SelectedClient.State = 1;
                SelectedClient.Country = SelectedCountry ?? new CountryDTO();
                SelectedClient.Address = string.Format(DocuBoard.WPF.Setup.Features.AddressCombinedPlaceholder, SelectedClient.Street, SelectedClient.PostalCode, SelectedClient.City);
                Result<MandatoryExtendedDTO> saveResult = await _mandatoryService.SaveMandatoryExtended(SelectedClient);
                if (saveResult.IsSuccess)
                {
                    // Taking over I3D gives a new client the identifier assigned by the service.
                    // The Contains check keeps an existing client from being added a second time.
                    SelectedClient.I3D = saveResult.Data.I3D;
                    if (!AllClients.Contains(SelectedClient))
                        AllClients.Add(SelectedClient);

                    _messageManager.Show(string.Format(LocalizedStrings.ClientAdministrationViewModel_SaveLogo_SpeichernDesMandanten0Erfolgreich, SelectedClient.Mandator), LocalizedStrings.ClientAdministrationViewModel_SaveLogo_SpeichernErfolgreich, MessageBoxButton.OK,
                        MessageBoxImage.Information);
                }
                else
                {
                    _messageManager.Show(string.Format(LocalizedStrings.ClientAdministrationViewModel_SaveLogo_SpeichernDesMandanten0Fehlgeschalgen21, SelectedClient.Mandator, saveResult.Message, Environment.NewLine), LocalizedStrings.ClientAdministrationViewModel_SaveLogo_SpeichernFehlgeschlagen, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        private void Edit()
        {

        }

        /// <summary>
        /// A delete saves the client with State 0 instead of calling a separate delete method. On
        /// success the client is removed from AllClients, and the first remaining client becomes
        /// the selection, or null once the list is empty.
        /// </summary>
        private async void Delete()
        {
            if (SelectedClient != null)
            {
                string message = string.Format(LocalizedStrings.ClientAdministrationViewModel_Delete_DerMandant0WirdGelöscht, SelectedClient.Mandator);
                MessageBoxResult result = _messageManager.Show(message, LocalizedStrings.ClientAdministrationViewModel_Delete_MandantWirdGelöscht, MessageBoxButton.OKCancel, MessageBoxImage.Information);
                // Any answer other than OK, such as Cancel or closing the box, aborts the delete.
                if (result != MessageBoxResult.OK)
                    return;

                SelectedClient.State = 0;
                Result<MandatoryExtendedDTO> deleteResult = await _mandatoryService.SaveMandatoryExtended(SelectedClient);
                if (deleteResult.IsSuccess)
                {
                    AllClients.Remove(SelectedClient);
                    SelectedClient = AllClients.FirstOrDefault();
                }
                else
                {
                    _messageManager.Show(string.Format(LocalizedStrings.ClientAdministrationViewModel_Delete_EntfernenDesMandanten0Fehlgeschalgen21, SelectedClient.Mandator, deleteResult.Message), LocalizedStrings.ClientAdministrationViewModel_Delete_LöschenFehlgeschlagen,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        private void New()
        {
            // The new client appears in AllClients only after Save succeeds.
            SelectedClient = new MandatoryExtendedDTO();
        }

        private async Task LoadCountries()
        {
            Result<System.Collections.Generic.List<CountryDTO>> activeCountriesResult =
                await _countryService.GetActiveCountries();

            // Countries is built from the result's Data without checking whether the call
            // succeeded.
            Countries = new ObservableCollection<CountryDTO>(activeCountriesResult.Data);
        }

        private async Task LoadClients()
        {
            // If the call fails, AllClients keeps its previous collection, which at startup is the
            // empty one made by the constructor.
            Result<System.Collections.Generic.List<MandatoryExtendedDTO>> result = await _mandatoryService.GetAllMandatoryExtended();

            if (result.IsSuccess)
            {
                AllClients = new ObservableCollection<MandatoryExtendedDTO>(result.Data);
            }
            else
            {
                _messageManager.Show(string.Format(LocalizedStrings.ClientAdministrationViewModel_LoadClients_LadenDerMandantenFehlgeschlagenFehlermeldung10, result.Message, Environment.NewLine), LocalizedStrings.ClientAdministrationViewModel_LoadClients_LadenFehlgeschlagen, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Slot numbers 1 to 8 map to PictureOne through PictureEight. Any other number assigns
        /// nothing, but the change notification and the save still run.
        /// </summary>
        private void AssignImageToCorrectProperty(byte[] newImage, int propertyIndex)
        {
            if (SelectedClient == null)
                return;

            switch (propertyIndex)
            {
                case 1:
                    SelectedClient.PictureOne = newImage;
                    break;
                case 2:
                    SelectedClient.PictureTwo = newImage;
                    break;
                case 3:
                    SelectedClient.PictureThree = newImage;
                    break;
                case 4:
                    SelectedClient.PictureFour = newImage;
                    break;
                case 5:
                    SelectedClient.PictureFive = newImage;
                    break;
                case 6:
                    SelectedClient.PictureSix = newImage;
                    break;
                case 7:
                    SelectedClient.PictureSeven = newImage;
                    break;
                case 8:
                    SelectedClient.PictureEight = newImage;
                    break;
            }
            // Raises the change notification for SelectedClient so that bindings reading its
            // picture properties pick up the new bytes.
            NotifyOfPropertyChange(() => SelectedClient);

            // Not awaited: the logo is saved immediately, independent of the Save command. On
            // success the identifier assigned by the service is taken over.
            SaveLogoOfClient(SelectedClient).Forget();
        }

        /// <summary>
        /// The client is passed in as a parameter, so the identifier lands on the client that was
        /// saved even if the selection changes before the call returns. A failed save shows no
        /// message.
        /// </summary>
        private async Task SaveLogoOfClient(MandatoryExtendedDTO client)
        {
            Result<MandatoryExtendedDTO> result = await _mandatoryService.SaveMandatoryExtended(client);
            if (result.IsSuccess)
                client.I3D = result.Data.I3D;
        }

        /// <summary>
        /// ESR values 1 to 4 set exactly the matching flag, while 0 and any other value clear all
        /// four. Each flag set to true writes its own number back into ESR, so for example an ESR
        /// of 3 sets BankThreeESR and ESR is rewritten as 3.
        /// </summary>
        private void SelectESR()
        {
            if (SelectedClient == null)
                return;

            switch (SelectedClient.ESR)
            {
                case 0:
                    BankOneESR = false;
                    BankTwoESR = false;
                    BankThreeESR = false;
                    BankFourESR = false;
                    break;
                case 1:
                    BankOneESR = true;
                    BankTwoESR = false;
                    BankThreeESR = false;
                    BankFourESR = false;
                    break;
                case 2:
                    BankOneESR = false;
                    BankTwoESR = true;
                    BankThreeESR = false;
                    BankFourESR = false;
                    break;
                case 3:
                    BankOneESR = false;
                    BankTwoESR = false;
                    BankThreeESR = true;
                    BankFourESR = false;
                    break;
                case 4:
                    BankOneESR = false;
                    BankTwoESR = false;
                    BankThreeESR = false;
                    BankFourESR = true;
                    break;
                default:
                    BankOneESR = false;
                    BankTwoESR = false;
                    BankThreeESR = false;
                    BankFourESR = false;
                    break;
            }
        }

        /// <summary>
        /// Only the Mandator name is required. An empty string or null fails, but whitespace
        /// passes.
        /// </summary>
        private Result ValidateSelectedClient()
        {
            if (string.IsNullOrEmpty(SelectedClient.Mandator))
                return Result.AsError(LocalizedStrings.ClientAdministrationViewModel_ValidateSelectedClient_BitteGebenSieEinenNamenFürDenMandantenEin);

            return Result.AsSuccess();
        }
    }
}
