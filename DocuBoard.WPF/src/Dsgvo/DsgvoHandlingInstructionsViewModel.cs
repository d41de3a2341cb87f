/*
 * Manages a customer's data-protection handling instructions: it lists them, creates new ones,
 * attaches a file, opens them in a viewer and deletes them. Initialize must run first. It sets
 * CustomerI3D and loads that customer's records into LoadedInstructions, which later adds and
 * deletes change in place. A save first stores the name and description. If UploadDocument picked
 * a file, its bytes are then uploaded against the new record's I3D, and the record is added to the
 * list. Service failures appear through the message manager and are not thrown.
 */
using Caliburn.Micro;
using Castle.Core.Internal;
using TaldaLia.Bradefen.WebServices.Entities.DataProtectionPrivacy;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using DocuBoard.BL.Bradefen.Privacy;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Abstractions.ContextMenu;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Dsgvo.DocumentViewer;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zenvirix.MVVM.Util.Util.Extensions;
using HandlingInstructionsDocument = DocuBoard.WPF.Views.Dsgvo.DocumentViewer.HandlingInstructionsDocument;

namespace DocuBoard.WPF.Views.Dsgvo
{
    public class DsgvoHandlingInstructionsViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IWindowManager _windowManager;
        private int _customerI3D;
        /// <summary>
        /// One dialog instance lives as long as the view model, so SafeNewHandlingInstruction can
        /// read the SafeFileName of the file UploadDocument picked earlier.
        /// </summary>
        private OpenFileDialog documentFileDialog = new OpenFileDialog();
        private ObservableCollection<HandlingInstructionsDocument> _loadedInstructions;
        private string _nameToSafe;
        private string _descriptionToSafe;
        private bool _pictureUploaded;
        private BindableCollection<MenuItemViewModel> _contextMenu;
        private List<HandlingInstructionsDocument> _selectedData;
        private MessageBoxResult dialogResult;

        public DsgvoHandlingInstructionsViewModel(IMessageManager messageManager, IWindowManager windowManager)
        {
            _messageManager = messageManager;
            _windowManager = windowManager;
            ContextMenu = new BindableCollection<MenuItemViewModel>();
            // Starting with an empty list lets DeleteData count and query the selection without a
            // null check.
            SelectedData = new List<HandlingInstructionsDocument>();
            // Commands are created in the constructor, so they exist before the view binds to
            // them.
            InitCommands();
        }

        public ICommand InstructionRowDoubleClickCommand { get; set; }
        public ICommand SafeHandlingInstructionsCommand { get; set; }
        public ICommand UploadDocumentCommand { get; set; }
        public ICommand DeleteCommand { get; set; }

        /// <summary>
        /// Gates the save command: saving is allowed only when NameToSafe is non-null and
        /// non-empty. A name made only of spaces still counts as non-empty.
        /// </summary>
        public bool CanExecute()
        {
            if (!this.NameToSafe.IsNullOrEmpty())
            {
                return true;
            }

            return false;
        }

        private Task UploadDocument()
        {
            // If the dialog is cancelled, any file picked earlier stays in NewDocument.
            if (this.documentFileDialog.ShowDialog() != true)
            {
                return Task.CompletedTask;
            }
            // The whole file is read into memory at once, and the bytes are held until the next
            // successful save uploads them.
            this.NewDocument = File.ReadAllBytes(this.documentFileDialog.FileName);
            this.PictureUploaded = true;
            return Task.CompletedTask;
        }

        private Task InstructionShowDocument(object obj)
        {
            // The row double-click passes the row item as the parameter; any other value is
            // ignored.
            if (obj is not HandlingInstructionsDocument viewerDocument)
            {
                return Task.CompletedTask;
            }

            // Each double-click builds a new viewer from every registered IViewer, and the
            // accessor handles loading and saving this document's bytes.
            var viewerTypes = IoC.GetAll<DataExplorer.DocumentView.IViewer>();
            var documentViewer = new DataExplorer.DocumentView.DocumentViewerViewModel(viewerTypes.ToArray());
            documentViewer.Initialize(IoC.Get<HandlingInstructionsDocumentAccessor>(), viewerDocument);

            WindowSettings windowSettings = WindowSettings.WithSize(950, 600, 700, 600);

            return _windowManager.ShowWindowAsync(documentViewer, null, windowSettings);
        }

        private async Task DeleteData()
        {
            // With two or more selected rows the plural confirmation text is used; with zero or
            // one the singular text is used.
            if (this.SelectedData.Count > 1)
            {
                this.dialogResult = _messageManager.Show(
                    DocuBoard.WPF.Resources.LocalizedStrings.DsgvoHandlingInstructionsViewModel_DeleteData_WollenSieDieVerfahrensanweisungenWirklichLöschen,
                    DocuBoard.WPF.Resources.LocalizedStrings.DsgvoHandlingInstructionsViewModel_DeleteData_VerfahrensanweisungenLöschen,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question
                );
            }
            else
            {
                this.dialogResult = _messageManager.Show(
                    DocuBoard.WPF.Resources.LocalizedStrings.DsgvoHandlingInstructionsViewModel_DeleteData_WollenSieDieVerfahrensanweisungWirklichLöschen,
                    DocuBoard.WPF.Resources.LocalizedStrings.DsgvoHandlingInstructionsViewModel_DeleteData_VerfahrensanweisungLöschen,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question
                );
            }

            if (this.dialogResult == MessageBoxResult.Yes)
            {
                // CustomerI3Ds gets one entry per selected record that belongs to the current
                // customer, each with the same value. For example, three such records with
                // customer 7 give [7, 7, 7]. I3Ds lists every selected record.
                Result result = await IoC.Get<AssetManagementHandlingInstructionsService>().DeleteHandlingInstructions(
                    new HandlingInstructionsFilter
                    {
                        CustomerI3Ds = SelectedData.Where(x => x.ActualDocument.CustomerI3D == this.CustomerI3D)
                            .Select(x => x.ActualDocument.CustomerI3D)
                            .ToList(),
                        I3Ds = SelectedData.Select(x => x.ActualDocument.I3D).ToList()
                    });
                if (result.IsSuccess)
                {
                    // Rows leave the list only after the service reports success, so a failed
                    // delete leaves the list unchanged. Contains compares by reference, because
                    // HandlingInstructionsDocument does not override Equals, so SelectedData must
                    // hold the same instances as LoadedInstructions.
                    this.LoadedInstructions.RemoveWhere(x => this.SelectedData.Contains(x));
                }
                else
                {
                    _messageManager.ShowError(
                        string.Format(DocuBoard.WPF.Resources.LocalizedStrings.DsgvoHandlingInstructionsViewModel_DeleteData_FolgenderFehlerIstBeimSpeichernAufgetreten01, Environment.NewLine, result.Message),
                        LocalizedStrings.Error,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error
                    );
                }
            }
        }

        public async Task Initialize(int customerI3D)
        {
            // CustomerI3D must be set before loading, because the load filter reads it.
            this.CustomerI3D = customerI3D;
            await this.LoadHandlingInstructionsFromDb();
        }

        private void InitCommands()
        {
            InstructionRowDoubleClickCommand = new AsyncCommand<object>(InstructionShowDocument);
            SafeHandlingInstructionsCommand = new AsyncCommand(SafeNewHandlingInstruction, CanExecute);
            UploadDocumentCommand = new AsyncCommand(UploadDocument);
            DeleteCommand = new AsyncCommand(DeleteData);
        }

        public async Task SafeNewHandlingInstruction()
        {
            // The save always sends exactly one new DTO, built from the current inputs.
            List<AssetManagementHandlingInstructionsDTO> handlingInstructionsList = SafeToList();

            Result<List<AssetManagementHandlingInstructionsDTO>> resultSingle = await IoC.Get<AssetManagementHandlingInstructionsService>()
                .SaveOrUpdateHandlingInstructions(handlingInstructionsList);

            if (resultSingle.IsError)
            {
                _messageManager.ShowError(
                    string.Format(DocuBoard.WPF.Resources.LocalizedStrings.DsgvoHandlingInstructionsViewModel_DeleteData_FolgenderFehlerIstBeimSpeichernAufgetreten01, Environment.NewLine, resultSingle.Message),
                    LocalizedStrings.Error,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error
                );
            }
            else
            {
                // The file is uploaded only after the record itself has been saved, because the
                // upload needs the new record's I3D.
                if (NewDocument is not null)
                {
                    // Data[0] is the first returned record. Because SafeToList sends one DTO, this
                    // is taken to be the record just saved.
                    Result result = await IoC.Get<AssetManagementHandlingInstructionsService>().SetDocumentByFilter(new SetHandlingInstructionsDocumentsRequest
                        { Document = NewDocument, DocumentName = documentFileDialog.SafeFileName, HandlingInstructionI3D = resultSingle.Data[0].I3D });
                    if (result.IsSuccess)
                    {
                        // The file name and byte count are copied into the returned DTOs, so the
                        // new list row shows the attachment without a reload.
                        resultSingle.Data?.ForEach(x => x.DocumentName = documentFileDialog.SafeFileName);
                        resultSingle.Data?.ForEach(x => x.DocumentSize = NewDocument.Length);
                        // The picked bytes and the upload flag are cleared only after a successful
                        // upload; if the upload fails they stay set.
                        NewDocument = null;
                        PictureUploaded = false;
                    }
                    else
                    {
                        _messageManager.ShowError(
                            string.Format(DocuBoard.WPF.Resources.LocalizedStrings.DsgvoHandlingInstructionsViewModel_DeleteData_FolgenderFehlerIstBeimSpeichernAufgetreten01, Environment.NewLine, result.Message),
                            LocalizedStrings.Error,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error
                        );
                    }
                }

                // This checks the save result again, not the upload result. So the new record is
                // added and the inputs are cleared even when the file upload failed.
                if (resultSingle.IsSuccess)
                {
                    this.NameToSafe = string.Empty;
                    this.DescriptionToSafe = string.Empty;
                    if (resultSingle.Data is not null)
                    {
                        foreach (AssetManagementHandlingInstructionsDTO data in resultSingle.Data)
                        {
                            // New records are appended to the loaded list, so the view shows them
                            // without reloading from the service.
                            this.LoadedInstructions.Add(new HandlingInstructionsDocument(data));
                        }
                    }
                }
                else
                {
                    _messageManager.ShowError(
                        string.Format(DocuBoard.WPF.Resources.LocalizedStrings.DsgvoHandlingInstructionsViewModel_DeleteData_FolgenderFehlerIstBeimSpeichernAufgetreten01, Environment.NewLine, resultSingle.Message),
                        LocalizedStrings.Error,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error
                    );
                }
            }
        }

        public List<AssetManagementHandlingInstructionsDTO> SafeToList()
        {
            var handlingInstructionsList = new List<AssetManagementHandlingInstructionsDTO>();
            // No I3D is set on the DTO, and the customer comes from CustomerI3D as set by
            // Initialize.
            var dtoToSafe = new AssetManagementHandlingInstructionsDTO
                { CustomerI3D = CustomerI3D, Name = NameToSafe, Description = DescriptionToSafe };
            handlingInstructionsList.Add(dtoToSafe);
            return handlingInstructionsList;
        }

        public async Task LoadHandlingInstructionsFromDb()
        {
            // The service call runs on a thread-pool thread and blocks there on Result. The UI
            // thread only awaits the wrapping task.
            Result<List<AssetManagementHandlingInstructionsDTO>> result = await Task.Run(() => IoC.Get<AssetManagementHandlingInstructionsService>()
                .GetHandlingInstructionsByFilter(new HandlingInstructionsFilter()
                {
                    CustomerI3Ds = CustomerI3D.ObjectToList()
                }).Result);
            if (!result.IsError)
            {
                // The whole collection is replaced, so the view gets one change notification for
                // LoadedInstructions instead of one per item.
                this.LoadedInstructions = (result.Data?.Select(x => new HandlingInstructionsDocument(x))).ToObservableCollection();
            }
            else
            {
                // After a failed load, LoadedInstructions keeps its previous value, which is null
                // on the first load.
                _messageManager.ShowError(string.Format(DocuBoard.WPF.Resources.LocalizedStrings.DsgvoHandlingInstructionsViewModel_LoadHandlingInstructionsFromDb_EsIstFolgenderFehlerBeimLadenDerVerfahrensanweisungenAufgetreten01, Environment.NewLine, result.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Is the Picture for the handling instruction uploaded
        /// </summary>
        public bool PictureUploaded { get => _pictureUploaded; set => Set(ref _pictureUploaded, value); }

        /// <summary>
        /// Uploaded picture for the handling Instruction
        /// </summary>
        public byte[] NewDocument { get; set; }

        /// <summary>
        /// I3D of the customer
        /// </summary>
        public int CustomerI3D { get => _customerI3D; set => Set(ref _customerI3D, value); }

        /// <summary>
        /// List of loaded HandlingInstruction by filter
        /// </summary>
        public ObservableCollection<HandlingInstructionsDocument> LoadedInstructions { get => _loadedInstructions; set => Set(ref _loadedInstructions, value); }

        /// <summary>
        /// Name of the handling instruction to safe
        /// </summary>
        public string NameToSafe { get => _nameToSafe; set => Set(ref _nameToSafe, value); }

        /// <summary>
        /// description of the handling instruction to safe
        /// </summary>
        public string DescriptionToSafe { get => _descriptionToSafe; set => Set(ref _descriptionToSafe, value); }

        /// <summary>
        /// Items of the context menu
        /// </summary>
        public BindableCollection<MenuItemViewModel> ContextMenu { get => _contextMenu; set => Set(ref _contextMenu, value); }

        /// <summary>
        /// choosen data
        /// </summary>
        public List<HandlingInstructionsDocument> SelectedData { get => _selectedData; set => Set(ref _selectedData, value); }
    }
}
