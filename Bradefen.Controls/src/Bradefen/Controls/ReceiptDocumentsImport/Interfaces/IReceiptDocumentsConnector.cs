/*
 * Defines the asynchronous service contract for supplier receipt document import. It covers
 * receipt documents, order invoices and confirmations, directories and documents, supplier
 * bookings and goods inwards, PDF scan configurations, receipts, accounts, payment conditions, tax
 * rates, article settings, commission e-mails and EDI receipts. It also extends IShowMessageBox
 * and IAccountSearchConnector. Most calls return Result or Result<T>. SendMail returns Response,
 * the EDI loaders return bare lists, SendCommissionEmail returns a plain Task, and
 * OpenDocumentInOutgoingPayment is synchronous.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Controls.Interfaces;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Data.WebServices.Administration.MasterData;
using Bradefen.Data.WebServices.BusinessPartner.SupplierBooking;
using Bradefen.Data.WebServices.Administration.MasterData;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Warehousing;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.Administration.Documents;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.ReportEngine;
using Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts.SupplierInvoices;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Data.WebServices.BusinessPartner.SupplierBooking;
using Bradefen.BusinessLogic.Sales.CustomerAssets;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Data.WebServices.Administration.Employees;
using TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Administration.Settings.ArtikelSetting;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.Warehousing.Commissions;
using DevExpress.Export;
using TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.Receipts.SupplierOrderDocuments;
using TaldaLia.Bradefen.WebServices.Entities.EDI;

namespace Bradefen.Controls.ReceiptDocumentsImport.Interfaces
{
    public interface IReceiptDocumentsConnector : IShowMessageBox, PasswordManager.Interfaces.IAccountSearchConnector
    {
        Task<Result> DeleteReceiptDocumentByI3DAsync(int supplierReceiptDocumentI3D);

        Task<Result<SupplierReceiptDocumentDTO>> SaveOrUpdateSupplierReceiptDocumentAsync(SupplierReceiptDocumentDTO supplierReceiptDocument);

        Task<Result<IList<SupplierReceiptDocumentDTO>>> GetSupplierReceiptDocumentsAsync(SupplierReceiptDocumentsFilter filter);

        Task<Result<IList<SupplierOrderInvoicesDTO>>> GetSupplierOrderInvoicesDocumentsAsync(SupplierOrderInvoiceDocumentFilter filter);

        /// <summary>
        /// The directory is looked up by the owning object's I3D and kind together with the
        /// reference kind, so all three must match.
        /// </summary>
        Task<Result<DirectoryDTO>> GetDirectoryReferenceAsync(int objectI3D, BradefenObjectKindNumeric objectKind, DirectoryReferenceKind referenceKind);

        Task<Result<IList<DirectoryDTO>>> GetSubDirectoriesAsync(int documentDirI3D);
        Task<Result> DeleteDocumentAsync(int documentI3D);

        Task<Result<DocumentDTO>> UpdateDocumentsFlags(int documentI3D,DocumentFlags flags);

        Task<Result<IList<DocumentDTO>>> GetDocumentsFromDirectoryAsync(int directoryID);
        Task<Result<DocumentDTO>> GetDocumentAsync(int documentI3D);

        /// <summary>
        /// Takes the raw file bytes and a file name. fileObjectKind defaults to
        /// BradefenObjectKindNumeric.Unknown when omitted.
        /// </summary>
        Task<Result<DocumentDTO>> AddDocumentToDirectoryAsync(int directoryID, byte[] fileBytes, string fileName, BradefenObjectKindNumeric fileObjectKind = BradefenObjectKindNumeric.Unknown);

        Task<Result<IList<DocumentMetaInformationDTO>>> GetDocumentMetaInformationsAsync(int documentI3D);

        /// <summary>
        /// page and entriesPerPage have no defaults here, unlike SearchAccountsAsync, so every
        /// caller must pass both.
        /// </summary>
        Task<Result<SupplierBookingPreviewListThroughPagingDTO>> GetSupplierBookingsThroughPagingAsync(CustomerAssetFilter filter, int page, int entriesPerPage);

        Task<Result<ReportPrintSettingDTO>> GetPrintSettingsAsync();

        Task<Result> PrintDocumentAsync(ReportPrintSettingDTO reportPrintSetting, byte[] document, string name);

        /// <summary>
        /// With only a filter, the call requests page 1 with int.MaxValue entries per page, which
        /// asks for everything in one page.
        /// </summary>
        Task<Result<IList<AccountSearchItemDTO>>> SearchAccountsAsync(Bradefen.Interfaces.Accounts.AccountSearchFilter filter, int page = 1, int entriesPerPage = int.MaxValue);
        Task<Result<SupplierGoodsInwardPreviewListThroughPagingDTO>> GetSupplierGoodsInwardsThroughPaging(CustomerAssetFilter filter, int page, int entriesPerPage);

        Task<Result> DeleteSupplierPdfScanConfigsAsync(int supplierPdfScanConfigsI3D);

        Task<Result<SupplierPdfScanConfigsDTO>> SaveOrUpdateSupplierPdfScanConfigsAsync(SupplierPdfScanConfigsDTO supplierPdfScanConfigs);

        /// <summary>
        /// Uses the same filter type as GetSupplierPdfScanConfigsAsync at 338, but returns a list
        /// instead of a single config.
        /// </summary>
        Task<Result<IList<SupplierPdfScanConfigsDTO>>> GetSupplierPdfScanConfigsByFilterAsync(SupplierPdfScanConfigsFilter filter);
     

        Task<Result<SupplierPdfScanConfigsDTO>> GetSupplierPdfScanConfigsAsync(SupplierPdfScanConfigsFilter filter);

        Task<Response> SendMail(SendMailRequest sendMailRequest);

        /// <summary>
        /// Forwarding and saving take request objects and return result DTOs, not the receipt
        /// itself.
        /// </summary>
        Task<Result<BusinessLogic.WebServices.Sales.Receipts.DataAndResults.ForwardReceiptResultDTO>> ForwardReceiptAsync(ForwardReceiptRequest request);

        Task<Result<BusinessLogic.WebServices.Sales.Receipts.DataAndResults.SaveReceiptResultDTO>> SaveReceiptAsync(SaveReceiptRequest request);

        Task<Result<AccountDTO>> GetAccountByI3DAsync(int accountSearchItemI3D);

        /// <summary>
        /// saveInOldStructure defaults to false. The flag does not appear in the password manager
        /// connector's SaveAccountAsync.
        /// </summary>
        Task<Result<AccountDTO>> SaveAccountAsync(AccountDTO account, bool mixMode, bool isDataImport, bool saveInOldStructure = false);

        Task<Result>UpdateAssetCondition(int supplierI3D, int assetConditionI3D);
        Task<Result<IList<AssetConditionPreviewDTO>>> GetPaymentConditionsForAssetAsync();

        /// <summary>
        /// Takes the same receipt I3D and object kind pair as GetReceiptByI3DAsync at 366.
        /// </summary>
        Task<Result> RemoveLockAsync(int receiptI3D, BradefenObjectKindNumeric receiptKind);

        Task<Result<ReceiptItemBaseDTO>> GetFreeTextAsync(ReceiptSupplierInvoiceDTO receipt);

        Task<Result<IList<SupplierCalculationPreviewDTO>>> GetSupplierCalculationPreviewByItemFromI3DAsync(int weItemI3D);

        /// <summary>
        /// Creates the calculation of the given good inwards for the supplier receipt document.
        /// </summary>
        Task<Result> SaveGoodsInwardsAsync(int supplierReceiptDocumentI3D, IList<int> goodsInwardI3Ds);

        Task<Result<IList<EmployeePreviewDTO>>> GetEmployeePreviewsAsync(BusinessLogic.Administration.Employees.EmployeeFilter filter);

        Task<Result<ReceiptBaseDTO>> GetReceiptByI3DAsync(int receiptI3D, BradefenObjectKindNumeric objectKind);

        Task<Result<ArticleSettings>> GetArticleSettings();

        Task<Result> UpdateArticleSettings(ArticleSettings articleSettings);

        Task<Result<DocumentDTO>> UpdateDocumentOwnerDirI3D(int documentI3D,int directoryI3D);

        Task<Result<IList<SupplierOrderInvoicesDTO>>> GetSupplierOrderConfirmationDocuments(SupplierOrderInvoiceDocumentFilter filter);

        Task<Result<ReceiptDocumentsConnectorRightsDTO>> GetReceiptDocumentsRights();
        /// <summary>
        /// To get the default country's tax rates, call GetDefaultCountry first and pass that
        /// country's I3D to GetTaxRates.
        /// </summary>
        Task<Result<CountryDTO>> GetDefaultCountry();
        Task<Result<IList<ValueAddedTaxDTO>>> GetTaxRates(int countryI3D);

        /// <summary>
        /// The composed CommissionOrderEmailDTO is exactly what SendCommissionEmail takes, so
        /// composing must come before sending. sendEmailManually is passed through unchanged.
        /// </summary>
        Task<Result<CommissionOrderEmailDTO>> ComposeCommissionOrderEmail(int bookingI3D, bool sendEmailManually);
        Task SendCommissionEmail(CommissionOrderEmailDTO commissionEmailData);

        /// <summary>
        /// Both EDI loaders take the same EDIReceiptFilter and return bare lists, so no Result
        /// status comes with the data.
        /// </summary>
        Task<IList<EDIReceiptHeadDTO>> LoadEDIReceiptHeads(EDIReceiptFilter filter);

        Task<IList<EDIReceiptItemsDTO>> LoadEDIReceiptItems(EDIReceiptFilter filter);
        void OpenDocumentInOutgoingPayment(OrderInvoiceDocumentDTO document);
    }       
}
