/*
 * Asks for a hotline master key when the web service reports that none is set. Initialize must be
 * called first: only when the service answers a definite no does it set MasterKeyIsMissingOnly,
 * create CreateDatabaseCommand and return true. Otherwise the command stays unset and the caller
 * gets false. The command checks that the two entries match, sends the key through
 * SetHotlineMasterKey, and closes the screen with a true result on success or shows an error
 * otherwise.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using Zenvirix.MVVM.Util.Interfaces;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Administration.CreateBradefenConfigDb
{
    public class CreateBradefenConfigDbViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IBradefenWebService _bradefenWebService;

        public CreateBradefenConfigDbViewModel(IMessageManager messageManager,
                                              IBradefenWebService bradefenWebService)
        {
            DisplayName = LocalizedStrings.CreateBradefenConfigDbViewModel_CreateBradefenConfigDbViewModel_Achtung;
            _messageManager = messageManager;
            _bradefenWebService = bradefenWebService;
        }

        public ICommand CreateDatabaseCommand { get;  private set; }

        private bool _masterKeyIsMissingOnly; 
        public bool MasterKeyIsMissingOnly
        {
            get => _masterKeyIsMissingOnly;
            set => Set(ref _masterKeyIsMissingOnly, value);
        }
        
        /// <summary>
        /// These are plain properties with no change notification, and they are read only when the
        /// command runs.
        /// </summary>
        public string Masterkey { get; set; }
        public string MasterkeyRepeat { get; set; }

        public async Task<bool> Initialize()
        {
            bool? hasMasterkey = await HasMasterkey();
            // The check covers both true (a key exists) and null (the query failed), and in either
            // case the screen is not needed.
            if (hasMasterkey != false)
                return false;

            MasterKeyIsMissingOnly = true;
            CreateDatabaseCommand = new AsyncCommand(CreateMasterkey);
            return true;
        }

        /// <summary>
        /// Returns a three-way answer. An exit code of 260529 counts as no key, and any other
        /// non-error result passes the service's flag through. An error is logged with its
        /// exception and yields null.
        /// </summary>
        private async Task<bool?> HasMasterkey()
        {
            Result<bool> result = await _bradefenWebService.IsHotlineMasterKeyAvailable();
            if (result.ExitCode == 260529)
                return false;

            if (!result.IsError)
                return result.Data;

            DocuBoardLogging.DocuBoardDalLogger.Error(LocalizedStrings.CreateBradefenConfigDbViewModel_HasMasterkey_FehlerBeiWebserviceMethodeIsBradefenConfigDbAvailable + DocuBoard.WPF.Setup.Features.TextProcessingPlaceholderForCarriageReturn + result.Message, result.Exception);
            return null;
        }

        private async Task CreateMasterkey()
        {
            if (Masterkey != MasterkeyRepeat)
            {
                _messageManager.ShowError(LocalizedStrings.CreateBradefenConfigDbViewModel_CreateDatabase_DieMasterkeysStimmenNichtÜberein, LocalizedStrings.Database, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
           
            Result result = await _bradefenWebService.SetHotlineMasterKey(Masterkey);
            if (result.IsError)
            {
                _messageManager.ShowError(LocalizedStrings.CreateBradefenConfigDbViewModel_CreateMasterkey_EsIstFolgenderFehlerBeimSetzenDesMasterkeysAufgetreten + DocuBoard.WPF.Setup.Features.TextProcessingPlaceholderForCarriageReturn + result.Message, LocalizedStrings.Database, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // A result that is neither an error nor a success is reported separately as an unknown
            // failure.
            if (!result.IsSuccess)
            {
                _messageManager.ShowError(LocalizedStrings.CreateBradefenConfigDbViewModel_CreateMasterkey_EsIstEinUnbekannterFehlerBeimSetzenDesMasterkeysAufgetreten + DocuBoard.WPF.Setup.Features.TextProcessingPlaceholderForCarriageReturn + result.Message, LocalizedStrings.Database, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Closing with true signals to the caller that the key was set.
            await TryCloseAsync(true);
        }
    }
}
