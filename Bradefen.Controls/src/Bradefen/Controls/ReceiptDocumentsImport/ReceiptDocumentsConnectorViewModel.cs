/*
 * View-model state for a receipt documents connector screen. It holds the document tree, the
 * selected document and its PDF preview, the supplier bookings and orders that documents are
 * assigned to, print lists, EDI heads and items, PDF scan configurations and comparisons, and the
 * flags and progress values the view binds to. Every bindable property raises change notification
 * through BindableBase.SetProperty, and several setters do more than store the value. Selecting a
 * document is the main path: it clears earlier scan results, loads good inwards or orders
 * depending on Mode, and builds a new file preview whose PDF viewer events track zoom, jump to the
 * last page and capture marked text. ShowUnprintedDocuments filters the loaded tree in place and
 * reloads it when switched off, while ShowCalculatedGoodInwards loads calculated entries when
 * switched on and strips them in place when switched off.
 */
using TaldaLia.Bradefen.WebServices.Entities.PurchasesAndSales.SalesAndWarehouse.Documents;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts;
using Bradefen.Controls.Loading;
using Bradefen.Controls.ReceiptDocumentsImport.Cells;
using Bradefen.Controls.ReceiptDocumentsImport.Interfaces;
using Bradefen.Controls.ReceiptDocumentsImport.Services;
using Bradefen.Controls.ReceiptDocumentsImport.ViewModels;
using Bradefen.Controls.ReceiptDocumentsImport.Views;
using Bradefen.Core.Extensions;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bradefen.WebServices;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments;
using TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Administration.Settings.ArtikelSetting;
using Bradefen.Controls.ReceiptDocumentsImport.Utilities;
using TaldaLia.Bradefen.WebServices.Entities.Administration.Settings.ArtikelsSetting;
using TaldaLia.Bradefen.WebServices.Entities.WarehouseAndAssets.WarehouseManagement;
using DevExpress.Xpo;
using System.Windows.Controls;
using Size = System.Drawing.Size;
using System.Windows.Media;
using Bradefen.Controls.ReceiptDocumentsImport.Report.Preview;
using Bradefen.Controls.ReceiptDocumentsImport.Services.PdfDocument;
using Bradefen.Controls.ReceiptDocumentsImport.Models;
using Bradefen.Controls.ReceiptDocumentsImport.Utilities.Converters;
using TaldaLia.Bradefen.WebServices.Entities.PurchasesAndSales.SalesAndWarehouse.Accounts;
using TaldaLia.Bradefen.WebServices.Entities.PurchasesAndSales.SalesAndWarehouse.MasterData.Accounts;
using TaldaLia.Bradefen.WebServices.Entities.Administration.MasterData;
using TaldaLia.Bradefen.WebServices.Entities.EDI;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Administration.MasterData;
using System.Drawing;
using Bradefen.Controls.ReceiptDocumentsImport.Report;
using Bradefen.Controls.ReceiptDocumentsImport.Services.OrderAssignment;
using TaldaLia.Bradefen.WebServices.Entities.Master;
using TaldaLia.Bradefen.WebServices.Entities;
using Bradefen.Controls.ReceiptDocumentsImport.Report.Views;
using Bradefen.Controls.ReceiptDocumentsImport.Utilities.Helpers;
using DevExpress.Printing;
using TaldaLia.Bradefen.WebServices.Entities.Administration.Settings;
using TaldaLia.Bradefen.WebServices.Entities.PurchasesAndSales.SalesAndWarehouse;
using Globals = Bradefen.Core.Globals;
using Bradefen.Controls.ReceiptDocumentsImport.Settings;
using DevExpress.Xpf.Grid;
using TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.WarehouseAndAssets.Assets;
using Core.Core.Receipts.SupplierReceiptDocuments.Views;
using System.IO.Ports;
using Bradefen.Controls.Common;
using TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Administration.Settings;
using DevExpress.Xpf.Core;
using System.Windows.Documents;
using Bradefen.Controls.Presen.Supplier;
using TaldaLia.Bradefen.WebServices.Entities.Common;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Documents.Accounts.Offer;
using TaldaLia.Bradefen.WebServices.Entities.Administration.TranslationResources;
using DevExpress.Utils.CommonDialogs;
using Bradefen.Controls.ReceiptDocumentsImport.Settings.ViewModels;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace Bradefen.Controls.ReceiptDocumentsImport
{
    public partial class ReceiptDocumentsConnectorViewModel : BindableBase, IViewModelWithLoading
    {
        /// <summary>
        /// Connector and dialog services held for the lifetime of the view model; being readonly,
        /// they can only be assigned during construction.
        /// </summary>
        private readonly IReceiptDocumentsConnector _receiptDocumentsConnector;
        private readonly IReceiptDocumentsDialogs _receiptDocumentsDialogs;

        private ReceiptDocumentsConnectorMode _mode;

        /// <summary>
        /// Mode is read by the SelectedReceiptDocument setter to decide whether Invoices mode loads
        /// good inwards or OrderConfirmation mode loads orders; it raises no change notification,
        /// so the view is not told when it changes.
        /// </summary>
        public ReceiptDocumentsConnectorMode Mode { get; set; }

        private ReceiptDocumentsConnectorRightsDTO _rights;

        public ReceiptDocumentsConnectorRightsDTO Rights
        {
            get => _rights;
            set => SetProperty(ref _rights, value);
        }



        private FileViewer.FilePreviewViewModel _filePreviewViewModel;
        private ObservableCollection<AccountSearchItemDTO> _accountSearchItems;
        private ObservableCollection<ReceiptDocument> _receiptDocuments;
        private ObservableCollection<ReceiptDocument> _selectedReceiptDocuments;
        private ReceiptDocument _selectedReceiptDocument;
        private ObservableCollection<OpenBookingViewModel> _supplierBookings;
        private OpenBookingViewModel _selectedSupplierBooking;
        private ObservableCollection<SupplierOrderViewModel> _orders;
        private SupplierOrderViewModel _selectedOrder;
        private ObservableCollection<ReceiptDocument> _printReceiptDocuments;
        private ObservableCollection<ReceiptDocument> _selectedPrintReceiptDocuments;
        private bool _isPrinting;
        private bool _isPrintNext;
        private int _progressBarEditMaximum;
        private int _progressBarEditValue;
        private ReceiptDocument _selectItemsToPrintReceiptDocument;
        /// <summary>
        /// Static, so one completion source is shared by every instance of this view model rather
        /// than owned by a single screen.
        /// </summary>
        public static TaskCompletionSource<bool> TaskCompletionSource { get; set; }

        #region Commands

        /// <summary>
        /// Commands are get-only, so each must be assigned during construction and cannot be
        /// swapped later. Those typed as AsyncCommand run asynchronous work, while the plain
        /// ICommand ones are synchronous from the caller's view.
        /// </summary>
        public System.Windows.Input.ICommand ShowSearchwordManagementCommand { get; }
        public System.Windows.Input.ICommand SetConfigCommand { get; }
        public System.Windows.Input.ICommand TakeForConfigurationCommand { get; }
        public AsyncCommand RefreshDocumentsCommand { get; }
        public System.Windows.Input.ICommand RemoveAssignmentCommand { get; }
        /// <summary>
        /// Takes a DocumentToBookingAssignmentKind argument from the view, so one command covers
        /// every kind of assignment of a document to a supplier booking.
        /// </summary>
        public ICommand<DocumentToBookingAssignmentKind> AssignDocumentToSupplierBookingCommand { get; }
        public AsyncCommand PrintAllCommand { get; }
        public AsyncCommand PrintCommand { get; }
        public System.Windows.Input.ICommand NextPrintCommand { get; }
        public AsyncCommand PrintMarkedCommand { get; }
        public AsyncCommand SetAsPrintedCommand { get; }
        public AsyncCommand SetAsNotPrintedCommand { get; }
        public AsyncCommand EMailReceiptRequestCommand { get; }
        public AsyncCommand GoodInwardsToGoodsReceiptCommand { get; }
        public AsyncCommand DeleteDocumentCommand { get; }
        public System.Windows.Input.ICommand OpenSettingsCommand { get; }
        public AsyncCommand AddOrdersToDocumentCommand { get; }
        public AsyncCommand AddOrdersToDocumentForGoodInwardsCommand { get; }
        public AsyncCommand AddDocumentCommand { get; }
        public AsyncCommand ScanCommand { get; }
        public System.Windows.Input.ICommand OpenDocumentInOutgoingPaymentCommand { get; }

        #endregion
        /// <summary>
        /// Replaced with a fresh instance each time a new document is loaded, so anything bound to
        /// the old preview sees a new object rather than a changed file.
        /// </summary>
        public FileViewer.FilePreviewViewModel FilePreviewViewModel
        {
            get => _filePreviewViewModel;
            set => SetProperty(ref _filePreviewViewModel, value);
        }

        private bool _assetConditionIsOpen;

        public bool AssetConditionIsOpen
        {
            get => _assetConditionIsOpen;
            set => SetProperty(ref _assetConditionIsOpen, value);
        }

        private ObservableCollection<SupplierPdfScanConfigsDTO> _pdfScanConfigs;

        public ObservableCollection<SupplierPdfScanConfigsDTO> PdfScanConfigs
        {
            get => _pdfScanConfigs;
            set => SetProperty(ref _pdfScanConfigs, value);
        }

        public ObservableCollection<AccountSearchItemDTO> AccountSearchItems
        {
            get => _accountSearchItems;

            set {
                SetProperty(ref _accountSearchItems, value);
                
            }
        }
            
        public ObservableCollection<ReceiptDocument> ReceiptDocuments
        {
            get => _receiptDocuments;
            set => SetProperty(ref _receiptDocuments, value);
        }

        public ObservableCollection<ReceiptDocument> SelectedReceiptDocuments
        {
            get => _selectedReceiptDocuments;
            set => SetProperty(ref _selectedReceiptDocuments, value);
        }
        private ObservableCollection<VatDTOViewModel> _taxRates;
        public ObservableCollection<VatDTOViewModel> TaxRates
        {
            get => _taxRates;
            set => SetProperty(ref _taxRates, value);
        }

        private ObservableCollection<SupplierPdfScanConfigsDTO> _supplierPdfScanConfigs;
        public ObservableCollection<SupplierPdfScanConfigsDTO> SupplierPdfScanConfigs
        {
            get => _supplierPdfScanConfigs;
            set => SetProperty(ref _supplierPdfScanConfigs, value);
        }


        private SupplierPdfScanConfigsDTO _selectedSupplierPdfScanConfig;
        /// <summary>
        /// Selecting a config triggers a scan right away, while clearing the selection to null does
        /// nothing further.
        /// </summary>
        public SupplierPdfScanConfigsDTO SelectedSupplierPdfScanConfig
        {
            get => _selectedSupplierPdfScanConfig;
            set
            {
                if (SetProperty(ref _selectedSupplierPdfScanConfig, value))
                {
                    // The SelectedReceiptDocument setter clears SupplierPdfScanConfigs, which can
                    // reset this selection to null; the early return keeps that from starting a
                    // scan.
                    if (SelectedSupplierPdfScanConfig == null) 
                        return;
                    // Reads FileBytes from SelectedReceiptDocument without a null check, so a
                    // config must only be chosen while a document is selected.
                    ScanPdf(SelectedReceiptDocument.FileBytes);
                }
            }
        }

        /// <summary>
        /// While true, changing SelectedReceiptDocument still stores the value and clears scan
        /// state but skips loading bookings, orders and the preview. It starts false.
        /// </summary>
        private bool _preventLoadingFromFalseDocument = false;
        private bool _isEDIScan;
        public bool IsEDIScan { get; set; } = false;
        private string _scanLabel;
        private string _scanButtonLabel;

        private ObservableCollection<EDIReceiptItemsDTO> _ediPos;
        private ObservableCollection<EDIReceiptHeadDTO> _ediHeads;
        private EDIReceiptHeadDTO _selectedEdiHead;
        public ObservableCollection<EDIReceiptHeadDTO> EdiHeads
        {
            get => _ediHeads;
            set => SetProperty(ref _ediHeads, value);
        }

        /// <summary>
        /// Like the scan config selection, a change to a non-null head calls SelectEDI, and setting
        /// null only stores the value.
        /// </summary>
        public EDIReceiptHeadDTO SelectedEdiHead { 
            get => _selectedEdiHead;
            set
            {
                if (SetProperty(ref _selectedEdiHead, value))
                {
                    if (SelectedEdiHead == null)
                        return;
                    SelectEDI();
                }
            }
        }

        public ObservableCollection<EDIReceiptItemsDTO> EDIPos
        {
            get => _ediPos;
            set => SetProperty(ref _ediPos, value);
        }
        public ReceiptDocument SelectedReceiptDocument
        {
            get => _selectedReceiptDocument;
            set
            {
                // The return value of SetProperty is ignored, so the clearing and reloading below
                // run on every assignment, including one that repeats the current document.
                SetProperty(ref _selectedReceiptDocument, value);
                // Scan comparisons and scan configs belong to the previous document, so they are
                // emptied before anything is loaded for the new one.
                PdfScanCompartions?.Clear();
                SupplierPdfScanConfigs?.Clear();
                IsEDIScan = false;
                // Loading is skipped for null, for highlighted documents and while
                // _preventLoadingFromFalseDocument is set; in those cases the old preview stays in
                // place.
                if (SelectedReceiptDocument != null && SelectedReceiptDocument.IsHighlighted == false && !_preventLoadingFromFalseDocument)
                {
                    if (Mode == ReceiptDocumentsConnectorMode.Invoices)
                    {
                        // The task is discarded and not awaited, so the setter returns before
                        // loading finishes. ContinueWith runs whether the load succeeds, faults or
                        // is cancelled, and it may run off the UI thread, hence the
                        // Dispatcher.Invoke. Setting ShowCalculatedGoodInwards to false always
                        // runs its removal branch, which strips calculated items from the bookings
                        // just loaded.
                        _ = LoadGoodInwards().ContinueWith(task => Application.Current.Dispatcher.Invoke(() => ShowCalculatedGoodInwards = false));
                    }
                    else if (Mode == ReceiptDocumentsConnectorMode.OrderConfirmation)
                    {
                        // Called without awaiting or storing a result, so orders may still be
                        // loading when the preview below is built.
                        LoadOrders();
                    }

                    // BeforeLoadDocument is raised before the new preview exists and
                    // AfterLoadDocument right after it is created, before the FileChanged handler
                    // is attached and before any file is shown.
                    BeforeLoadDocument?.Invoke(this, EventArgs.Empty);
                    
                    FilePreviewViewModel = new FileViewer.FilePreviewViewModel();
                    AfterLoadDocument?.Invoke(this, EventArgs.Empty);
                    // The PDF handlers are attached each time FileChanged reports a
                    // PdfFileViewerView, so all viewer wiring below depends on the shown file
                    // being a PDF.
                    FilePreviewViewModel.FileChanged += (obj, args)=> {
                        var currentView = args.CurrentView;
                        if (currentView is FileViewer.PdfFileViewerView pdfFileViewerView)
                        {
                            pdfFileViewerView.ShowRibbon = true;
                            pdfFileViewerView.PdfViewerControl.DocumentClosing += delegate
                            {
                                // With the auto-step setting off, or _settings null, neither the
                                // closing nor the loaded handler changes zoom or page.
                                if (_settings?.ReceiptConnectorAutoStepToEndOfDocument ?? false)
                                {
                                    // _pdfDocumentLoaded is flipped on every load, not set, so
                                    // this check saves the current zoom only on closings that
                                    // follow an even number of loads. For example it starts false,
                                    // so a close before any load saves the zoom, while a close
                                    // after one load does not.
                                    if (!_pdfDocumentLoaded)
                                    {
                                        _zoomFactor = pdfFileViewerView.PdfViewerControl.ZoomFactor;
                                    }
                                }
                            };
                            pdfFileViewerView.PdfViewerControl.DocumentLoaded += delegate
                            {
                                if (_settings?.ReceiptConnectorAutoStepToEndOfDocument ?? false)
                                {
                                    // Moves to the last page. For a 4-page PDF, CurrentPageNumber
                                    // becomes 4.
                                    pdfFileViewerView.PdfViewerControl.CurrentPageNumber = pdfFileViewerView.PdfViewerControl.PageCount;
                                    _pdfDocumentLoaded = !_pdfDocumentLoaded;
                                    // _zoomFactor stays 0 until a closing has saved one, so until
                                    // then the viewer keeps its own zoom.
                                    if (_zoomFactor > 0)
                                    {
                                        pdfFileViewerView.PdfViewerControl.ZoomFactor = _zoomFactor;
                                    }
                                }
                            };
                            //Also save selected text from the pdfRichEditView as an attribute "MarkedText" from the current ViewModel.
                            pdfFileViewerView.PdfViewerControl.SelectionEnded += delegate
                            {
                                var markedText = pdfFileViewerView.PdfViewerControl.GetSelectionContent();

                                // An empty selection leaves MarkedText unchanged, so the last
                                // non-empty selection is kept rather than cleared.
                                if (pdfFileViewerView != null && !string.IsNullOrEmpty(markedText?.Text))
                                {
                                    MarkedText = markedText.Text;
                                }

                            };
                           
                            pdfFileViewerView.PdfViewerControl.PopupMenuShowing += (sender, popupMenuShowingEventArgs) =>
                            {
                                // Four built-in context menu entries are removed by their element
                                // names before the custom items are added.
                                popupMenuShowingEventArgs.Actions.Add(new DevExpress.Xpf.Bars.RemoveAction()
                                {
                                    ElementName = "bCopy"
                                });

                                popupMenuShowingEventArgs.Actions.Add(new DevExpress.Xpf.Bars.RemoveAction()
                                {
                                    ElementName = "bHighlightSelectedText"
                                });

                                popupMenuShowingEventArgs.Actions.Add(new DevExpress.Xpf.Bars.RemoveAction()
                                {
                                    ElementName = "bStrikethroughSelectedText"
                                });

                                popupMenuShowingEventArgs.Actions.Add(new DevExpress.Xpf.Bars.RemoveAction()
                                {
                                    ElementName = "bUnderlineSelectedText"
                                });
                                DevExpress.Xpf.Bars.BarButtonItem bestellItem = new()
                                {
                                    Content = "Unsere Bestellnummer",
                                    Glyph = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Bestellung-OhnePlus_32x32-01.png"))
                                };

                                // Both custom items are inserted at index 0 of pmContextMenu, so
                                // the one added later ends up above the one added first.
                                popupMenuShowingEventArgs.Actions.Add(new DevExpress.Xpf.Bars.InsertAction()
                                {
                                    Element = bestellItem,
                                    Index = 0,
                                    ContainerName = "pmContextMenu"
                                });
                                DevExpress.Xpf.Bars.BarButtonItem lieferantenName = new()
                                {
                                    Content = "Anhand des Lieferantennamens suchen",
                                    Glyph = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Name.png"))
                                };

                                popupMenuShowingEventArgs.Actions.Add(new DevExpress.Xpf.Bars.InsertAction()
                                {
                                    Element = lieferantenName,
                                    Index = 0,
                                    ContainerName = "pmContextMenu"
                                });
                            };
                        }
                    };
                    // A preview is only shown when both the file name and the bytes are present;
                    // otherwise the new FilePreviewViewModel stays empty.
                    if (SelectedReceiptDocument?.FileName != null)
                    {
                        if (SelectedReceiptDocument?.FileBytes != null) FilePreviewViewModel.ShowFile(SelectedReceiptDocument.FileName, SelectedReceiptDocument.FileBytes);
                    }
                }
            }
        }

        /// <summary>
        /// Zoom saved from the PDF viewer when a document closes and reapplied on the next load;
        /// values of 0 or below mean none has been saved.
        /// </summary>
        private double _zoomFactor;
        

        public ObservableCollection<OpenBookingViewModel> SupplierBookings
        {
            get => _supplierBookings;
            set => SetProperty(ref _supplierBookings, value);
        }

        public OpenBookingViewModel SelectedSupplierBooking
        {
            get => _selectedSupplierBooking;
            set => SetProperty(ref _selectedSupplierBooking, value);
        }

        public ObservableCollection<SupplierOrderViewModel> Orders
        {
            get => _orders;
            set => SetProperty(ref _orders, value);
        }

        public SupplierOrderViewModel SelectedOrder
        {
            get => _selectedOrder;
            set => SetProperty(ref _selectedOrder, value);
        }

        public ObservableCollection<ReceiptDocument> PrintReceiptDocuments
        {
            get => _printReceiptDocuments;
            set => SetProperty(ref _printReceiptDocuments, value);
        }

        public ObservableCollection<ReceiptDocument> SelectedPrintReceiptDocuments
        {
            get => _selectedPrintReceiptDocuments;
            set => SetProperty(ref _selectedPrintReceiptDocuments, value);
        }

        public ReceiptDocument SelectItemsToPrintReceiptDocument
        {
            get => _selectItemsToPrintReceiptDocument;
            set => SetProperty(ref _selectItemsToPrintReceiptDocument, value);
        }

        public ObservableCollection<AssetConditionPreviewDTO> AssetConditions
        {
            get => _assetConditions;
            set => SetProperty(ref _assetConditions, value);
        }

        public bool IsPrinting
        {
            get => _isPrinting;
            set => SetProperty(ref _isPrinting, value);
        }

        public bool IsPrintNext
        {
            get => _isPrintNext;
            set => SetProperty(ref _isPrintNext, value);
        }

        public int ProgressBarEditMaximum
        {
            get => _progressBarEditMaximum;
            set => SetProperty(ref _progressBarEditMaximum, value);
        }

        public int ProgressBarEditValue
        {
            get => _progressBarEditValue;
            set => SetProperty(ref _progressBarEditValue, value);
        }

        private bool _showUnprintedDocuments;

        public bool ShowUnprintedDocuments
        {
            get => _showUnprintedDocuments;

            set
            {
                // As with document selection, SetProperty's return is ignored, so assigning the
                // same value again still filters or reloads.
                SetProperty(ref _showUnprintedDocuments, value);

                if (value)
                {
                    // Filtering changes ReceiptDocuments in place and assumes the collection is
                    // already loaded (not null).
                    foreach (var receiptDocument in ReceiptDocuments)
                    {
                        receiptDocument.RemoveUnprintedDocuments();
                        // After unprinted documents are removed, any child left with no documents
                        // of its own is dropped. For example, a child whose two entries were both
                        // unprinted ends up with 0 entries and is removed.
                        receiptDocument.ReceiptDocuments.RemoveWhere(x => x.ReceiptDocuments.Count == 0);
                    }
                }
                else
                {
                    // Items removed by the filter are gone from the in-memory tree, so turning the
                    // filter off reloads everything through LoadAsync. The task is discarded, so
                    // the setter does not wait for it.
                    _ = LoadAsync();

                }
            }
        }

        private bool _showCalculatedGoodInwards;

        public bool ShowCalculatedGoodInwards
        {
            get => _showCalculatedGoodInwards;
            set
            {
                SetProperty(ref _showCalculatedGoodInwards, value);

                if (value)
                {
                    // Turning the option on reloads good inwards, which brings back any calculated
                    // items removed earlier; the task is not awaited.
                    _ = LoadGoodInwards();
                }
                else
                {
                    // Assumes SupplierBookings is loaded. Calculated items are stripped first,
                    // then whole good inwards are dropped.
                    foreach (var supplierBooking in SupplierBookings)
                    {
                        foreach (var goodInward in supplierBooking.GoodInwards)
                        {
                            goodInward.GoodInwardItems.RemoveWhere(goodInwardsItem => goodInwardsItem.IsCalculed);
                        }
                        // All returns true for an empty list, so a good inward left with no items
                        // is removed. For example, items [calculated, calculated] become [] and
                        // the good inward is removed, while [calculated, manual] becomes [manual]
                        // and the good inward stays.
                        supplierBooking.GoodInwards.RemoveWhere(goodInward => goodInward.GoodInwardItems.All(goodInwardsItem => goodInwardsItem.IsCalculed));
                    }
                }
            }
        }

        private ObservableCollection<PdfScanComparsionViewModel> _pdfScanCompartions;
        public ObservableCollection<PdfScanComparsionViewModel> PdfScanCompartions
        {
            get => _pdfScanCompartions;
            set => SetProperty(ref _pdfScanCompartions, value);
        }

        private string _markedText;

        public string MarkedText
        {
            get => _markedText;
            set => SetProperty(ref _markedText, value);
        }

        /// <summary>
        /// Starts true, so the documents tree is usable until something turns it off.
        /// </summary>
        private bool _documentsTreeEnabled = true;

        public bool DocumentsTreeEnabled
        {
            get => _documentsTreeEnabled;
            set => SetProperty(ref _documentsTreeEnabled, value);
        }

        private ObservableCollection<ReceiptDocument> _markedForPrinting;

        public ObservableCollection<ReceiptDocument> MarkedForPrinting
        {
            get => _markedForPrinting;
            set => SetProperty(ref _markedForPrinting, value);
        }

        private ObservableCollection<EmployeePreviewDTO> _employees;

        public ObservableCollection<EmployeePreviewDTO> Employees
        {
            get => _employees;
            set => SetProperty(ref _employees, value);
        }



        private ObservableCollection<AssetConditionPreviewDTO> _assetConditions;


        /// <summary>
        /// Article settings read with null-conditional access in the PDF handlers; while this is
        /// null, the auto-step-to-end behaviour is off.
        /// </summary>
        private ArticleSettings _settings;
        private bool _progressBarLoading;
        private int _progressBarState;
        private KeyValuePair<int, string> _selectedLoadingProgressBarStatus;

        public bool ProgressBarLoading
        {
            get => _progressBarLoading;
            set => SetProperty(ref _progressBarLoading, value);
        }
        /// <summary>
        /// Flipped on every PDF load while auto-step is on, and read on closing to decide whether
        /// to save the current zoom into _zoomFactor.
        /// </summary>
        private bool _pdfDocumentLoaded;
        private bool _hideDocumentsWithoutWE;
        private List<ReceiptDocument> _hiddenDocumentsWithoutWE;
        /// <summary>
        /// Starts true, so the UI is enabled until something turns it off.
        /// </summary>
        private bool _uiEnabled = true;
    }
}
