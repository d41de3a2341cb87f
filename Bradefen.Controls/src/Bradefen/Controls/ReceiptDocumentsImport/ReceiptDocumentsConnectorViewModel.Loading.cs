/*
 * Loads everything the receipt-document connector view needs, as one fixed sequence of awaited
 * connector calls: rights, default country and its tax rates, active employees, article settings,
 * payment conditions, PDF scan configs, then unassigned and assigned supplier receipt documents
 * with their supplier accounts. Most calls check their result status, and a failure shows a
 * message box and ends loading at that point. In that case ProgressBarLoading stays true and
 * UIEnabled is not set. Unassigned documents are shown first, then scanned and fetched again, and
 * the tree is then rebuilt as sorted assigned and unassigned groups. LoadAllConfigs is also run
 * after search-word management to refresh the configs and each PDF's HasNoConfig flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.BusinessLogic.Administration.Employees;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.BL;
using Bradefen.Controls.Loading;
using Bradefen.Controls.ReceiptDocumentsImport.Dialogs;
using Bradefen.Controls.ReceiptDocumentsImport.ViewModels;
using DevExpress.Mvvm;
using Ar = Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments;
using Sd = TaldaLia.Bradefen.WebServices.EntitiesWrongPlace.Sales.Receipts.SupplierOrderDocuments;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Receipts;

namespace Bradefen.Controls.ReceiptDocumentsImport
{
	public partial class ReceiptDocumentsConnectorViewModel : BindableBase, IViewModelWithLoading
	{
		/// <summary>
		/// Runs the full load; the order matters because tax rates need the default country and the
		/// assigned and unassigned groups need the account lookups made before them.
		/// </summary>
		private async Task LoadAsync()
		{
			// The loading scope is disposed when the using block exits, including on every early
			// return below.
			using(((IViewModelWithLoading)this).Loading("Lade"))
			{
				// Resets the collections and preview first, so a repeated load does not add to the
				// results of a previous one.
				ProgressBarLoading                   = true;
				ProgressBarState                     = 0;
				ReceiptDocuments.Clear();
				SupplierBookings.Clear();
				TaxRates.Clear();
				FilePreviewViewModel?.ShowNoFile();

				// Rights are loaded first; if this fails nothing else is requested.
				var getReceiptDocumentsRights = await _receiptDocumentsConnector.GetReceiptDocumentsRights();

				if (getReceiptDocumentsRights.Status != ResultStatus.OK)
				{
					_receiptDocumentsConnector.ShowMessageBox("Konnte nicht geladen werden", getReceiptDocumentsRights.Message, System.Windows.MessageBoxButton.OK);
					return;
				}

				Rights = getReceiptDocumentsRights.Data;

				var defaultCountry = await _receiptDocumentsConnector.GetDefaultCountry();

				if (defaultCountry.Status != ResultStatus.OK)
				{
					_receiptDocumentsConnector.ShowMessageBox("Standard Land konnte nicht geladen werden", defaultCountry.Message, System.Windows.MessageBoxButton.OK);
					return;
				}

				// Tax rates are requested for the default country's I3D, so this call cannot come
				// before the country lookup.
				var taxRates = await _receiptDocumentsConnector.GetTaxRates(defaultCountry.Data.I3D);

				if (taxRates.Status != ResultStatus.OK)
				{
					_receiptDocumentsConnector.ShowMessageBox("Konnte nicht geladen werden", taxRates.Message, System.Windows.MessageBoxButton.OK);
					return;
				}

				// The wrapped rates are added in ascending ExpirationDate order.
				TaxRates.AddRange(taxRates.Data.Select(x => new VatDTOViewModel(x)).OrderBy(x => x.Tax.ExpirationDate));

				var filter = new EmployeeFilter { OnlyActive = true };

				SelectedLoadingProgressBarStatus = new KeyValuePair<int, string>(ProgressBarState, "Lade Einstellungen...");
				// The employee result status is not checked here; its Data is used as returned.
				var employeeResponse = await _receiptDocumentsConnector.GetEmployeePreviewsAsync(filter);
				Employees            = employeeResponse.Data.ToObservableCollection();

				// Article settings are fetched only while _settings is null, so later reloads
				// reuse the first result.
				if (_settings == null)
				{
					var settingResponse = await _receiptDocumentsConnector.GetArticleSettings();
					_settings = settingResponse.Data;
				}

				// Each step reads the current counter as its label index and then increments it.
				// For example, the status at 62 uses 0, this step also reports 0 and leaves the
				// counter at 1, and the next step reports 1 and leaves it at 2.
				int progress = ProgressBarState;
				ProgressBarState++;
				SelectedLoadingProgressBarStatus = new KeyValuePair<int, string>(progress, "Lade Zahlungskonditionen...");

				var paymentConditions = await _receiptDocumentsConnector.GetPaymentConditionsForAssetAsync();
				AssetConditions = paymentConditions.Data.ToObservableCollection();

				progress = ProgressBarState;
				ProgressBarState++;
				SelectedLoadingProgressBarStatus = new KeyValuePair<int, string>(progress, "Lade PDF-Konfigurationen...");

				//Pdf Configs Laden.
				await LoadAllConfigs();

				progress = ProgressBarState;
				ProgressBarState++;
				SelectedLoadingProgressBarStatus = new KeyValuePair<int, string>(progress, "Lade nicht zugewiesene Dokumente...");

				// The filter receives one receipt kind for the current mode; in any other mode the
				// kind list stays empty.
				var supplierReceiptDocumentsFilter = new Sd.SupplierReceiptDocumentsFilter
				{
					ReceiptKinds = new List<Sd.SupplierReceiptDocumentKind>()
				};

				if (Mode == ReceiptDocumentsConnectorMode.Invoices)
				{
					supplierReceiptDocumentsFilter.ReceiptKinds.Add(Sd.SupplierReceiptDocumentKind.Invoice);
				}
				else if (Mode == ReceiptDocumentsConnectorMode.DeliveryLists)
				{
					supplierReceiptDocumentsFilter.ReceiptKinds.Add(Sd.SupplierReceiptDocumentKind.Delivery);
				}
				else if (Mode == ReceiptDocumentsConnectorMode.OrderConfirmation)
				{
					supplierReceiptDocumentsFilter.ReceiptKinds.Add(Sd.SupplierReceiptDocumentKind.OrderConfirmation);
				}

				var loadUnassignedSupplierReceiptDocuments = await _receiptDocumentsConnector.GetSupplierReceiptDocumentsAsync(supplierReceiptDocumentsFilter);

				if (loadUnassignedSupplierReceiptDocuments.Status != ResultStatus.OK)
				{
					_receiptDocumentsConnector.ShowMessageBox("Konnte nicht geladen werden", loadUnassignedSupplierReceiptDocuments.Message, System.Windows.MessageBoxButton.OK);
					return;
				}

				progress = ProgressBarState;
				ProgressBarState++;
				SelectedLoadingProgressBarStatus = new KeyValuePair<int, string>(progress, "Lade nicht zugewiesene Lieferanten...");

				var unassignedTransferInvoiceAccountI3Ds = new List<int>();
				// A null SupplierI3D becomes 0 through GetValueOrDefault before duplicates are
				// removed.
				unassignedTransferInvoiceAccountI3Ds.AddRange(loadUnassignedSupplierReceiptDocuments.Data.Select(f => f.SupplierI3D.GetValueOrDefault()).Distinct());

				// Page 1 with a page size of int.MaxValue asks for every matching active supplier
				// in a single call.
				var accountSearchDatas = await _receiptDocumentsConnector.SearchAccountsAsync(new Bradefen.Interfaces.Accounts.AccountSearchFilter
				{
					SupplierNumberList = unassignedTransferInvoiceAccountI3Ds.Distinct().ToList(),
					IsActive = true,
					IsDefaultAddress = true,
					IsDefaultAddressContact = true,
					AccountType = Bradefen.Interfaces.Accounts.AccountType.Supplier
				}, 1, int.MaxValue);

				// AccountSearchItems is appended to here and is not cleared in this method, so the
				// assigned lookup below adds to the same collection.
				AccountSearchItems.AddRange(accountSearchDatas.Data.ToObservableCollection());
				// The unassigned group is placed in the tree before scanning, so it is visible
				// while ScanAllUnAssignedMails runs.
				ReceiptDocuments.Add(new ReceiptDocument(ReceiptDocumentTreeListItemKind.UnassignedMails, loadUnassignedSupplierReceiptDocuments.Data.ToList(), null, AccountSearchItems));

				progress = ProgressBarState;
				ProgressBarState++;
				SelectedLoadingProgressBarStatus = new KeyValuePair<int, string>(progress, "Ordne nicht zugewiesene Dokumente zu ...");

				await ScanAllUnAssignedMails();

				// The same filter is queried again after the scan, so the rebuilt unassigned group
				// uses the list as it stands after scanning.
				loadUnassignedSupplierReceiptDocuments = await _receiptDocumentsConnector.GetSupplierReceiptDocumentsAsync(supplierReceiptDocumentsFilter);

				if (loadUnassignedSupplierReceiptDocuments.Status != ResultStatus.OK)
				{
					_receiptDocumentsConnector.ShowMessageBox("Konnte nicht geladen werden", loadUnassignedSupplierReceiptDocuments.Message, System.Windows.MessageBoxButton.OK);
					return;
				}

				progress = ProgressBarState;
				ProgressBarState++;
				SelectedLoadingProgressBarStatus = new KeyValuePair<int, string>(progress, "Lade zugewiesene Dokumente...");

				// Starts empty and only Invoices and OrderConfirmation modes fill it;
				// DeliveryLists mode ends with an empty assigned group.
				var loadAssignedSupplierReceiptDocuments = new List<SupplierOrderInvoicesDTO>();

				if (Mode == ReceiptDocumentsConnectorMode.Invoices)
				{
					var getSupplierOrderInvoicesDocumentsAsync = await _receiptDocumentsConnector.GetSupplierOrderInvoicesDocumentsAsync(new Sd.SupplierOrderInvoiceDocumentFilter());

					if (getSupplierOrderInvoicesDocumentsAsync.Status != ResultStatus.OK)
					{
						_receiptDocumentsConnector.ShowMessageBox("Konnte nicht geladen werden", getSupplierOrderInvoicesDocumentsAsync.Message, System.Windows.MessageBoxButton.OK);
						return;
					}

					loadAssignedSupplierReceiptDocuments = getSupplierOrderInvoicesDocumentsAsync.Data.ToList();
				}
				else if (Mode == ReceiptDocumentsConnectorMode.OrderConfirmation)
				{
					var getSupplierOrderConfirmationDocuments = await _receiptDocumentsConnector.GetSupplierOrderConfirmationDocuments(new Sd.SupplierOrderInvoiceDocumentFilter());

					if (getSupplierOrderConfirmationDocuments.Status != ResultStatus.OK)
					{
						_receiptDocumentsConnector.ShowMessageBox("Konnte nicht geladen werden", getSupplierOrderConfirmationDocuments.Message, System.Windows.MessageBoxButton.OK);
						return;
					}

					loadAssignedSupplierReceiptDocuments = getSupplierOrderConfirmationDocuments.Data.ToList();
				}

				progress = ProgressBarState;
				ProgressBarState++;
				SelectedLoadingProgressBarStatus = new KeyValuePair<int, string>(progress, "Lade zugewiesene Lieferanten...");

				// The variable is reused here to hold the supplier IDs of the assigned documents.
				unassignedTransferInvoiceAccountI3Ds = new List<int>();
				unassignedTransferInvoiceAccountI3Ds.AddRange(loadAssignedSupplierReceiptDocuments.Select(f => f.SupplierI3D).Distinct());

				var accountSearchDatasAssigned = await _receiptDocumentsConnector.SearchAccountsAsync(new Bradefen.Interfaces.Accounts.AccountSearchFilter
				{
					SupplierNumberList = unassignedTransferInvoiceAccountI3Ds.Distinct().ToList(),
					IsActive = true,
					IsDefaultAddress = true,
					IsDefaultAddressContact = true,
					AccountType = Bradefen.Interfaces.Accounts.AccountType.Supplier
				}, 1, int.MaxValue);

				AccountSearchItems.AddRange(accountSearchDatasAssigned.Data.ToObservableCollection());

				progress = ProgressBarState;
				ProgressBarState++;
				SelectedLoadingProgressBarStatus = new KeyValuePair<int, string>(progress, "Analysiere Dokumente...");

				// The assigned group is built from the result of RemoveAllCalculatedPdfs rather
				// than from the raw list.
				var result = await RemoveAllCalculatedPdfs(loadAssignedSupplierReceiptDocuments.ToList());
				// Removes the interim unassigned group so that the tree holds exactly the assigned
				// group followed by the rebuilt unassigned group.
				ReceiptDocuments.Clear();

				ReceiptDocuments.Add(new ReceiptDocument(ReceiptDocumentTreeListItemKind.AssignedMails, null, result, AccountSearchItems));
				ReceiptDocuments.Add(new ReceiptDocument(ReceiptDocumentTreeListItemKind.UnassignedMails, loadUnassignedSupplierReceiptDocuments.Data.ToList(), null, AccountSearchItems));

				DocumentsTreeEnabled = true;
				progress = ProgressBarState;
				ProgressBarState++;
				SelectedLoadingProgressBarStatus = new KeyValuePair<int, string>(progress, "Sortiere Dokumente...");

				var assigned = ReceiptDocuments.FirstOrDefault(f => f.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.AssignedMails);
				var unassigned = ReceiptDocuments.FirstOrDefault(f => f.ReceiptDocumentTreeListItemKind == ReceiptDocumentTreeListItemKind.UnassignedMails);

				// Without both groups the method returns before sorting, so OnLoadDocuments is not
				// raised and UIEnabled stays unchanged.
				if (assigned == null || unassigned == null)
				{
					return;
				}

				// The sorted copies are materialized with ToList before Clear, then added back, so
				// each group keeps its own collection instance.
				var sortedAssignedList = assigned.ReceiptDocuments.OrderBy(f => f.Caption).ToList();
				var sortedUnassignedList = unassigned.ReceiptDocuments.OrderBy(f => f.Caption).ToList();

				assigned.ReceiptDocuments.Clear();
				assigned.ReceiptDocuments.AddRange(sortedAssignedList);

				unassigned.ReceiptDocuments.Clear();
				unassigned.ReceiptDocuments.AddRange(sortedUnassignedList);

				// Raised only when every step above has succeeded.
				OnLoadDocuments?.Invoke(this, EventArgs.Empty);
				ProgressBarLoading = false;
				UIEnabled = true;
			}
		}

		/// <summary>
		/// Loads the PDF scan configs for the current mode, without example PDFs, and marks each
		/// PDF document in the tree that has no config for its supplier.
		/// </summary>
		public async Task LoadAllConfigs()
		{
			var filter = new Ar.SupplierPdfScanConfigsFilter
			{
				WithoutExamplePdfs = true,
				Kinds = new List<Ar.SupplierPdfScanConfigsReceiptKind>()
			};

			if (Mode == ReceiptDocumentsConnectorMode.Invoices)
			{
				filter.Kinds.Add(Ar.SupplierPdfScanConfigsReceiptKind.Invoice);
			}
			else if (Mode == ReceiptDocumentsConnectorMode.DeliveryLists)
			{
				filter.Kinds.Add(Ar.SupplierPdfScanConfigsReceiptKind.Delivery);
			}
			else if (Mode == ReceiptDocumentsConnectorMode.OrderConfirmation)
			{
				filter.Kinds.Add(Ar.SupplierPdfScanConfigsReceiptKind.OrderConfirmation);
			}

			var pdfConfigs = await _receiptDocumentsConnector.GetSupplierPdfScanConfigsByFilterAsync(filter);

			// If the call fails or returns no data, PdfScanConfigs and the existing HasNoConfig
			// flags are left as they were.
			if (pdfConfigs.Status == ResultStatus.OK && pdfConfigs.Data != null)
			{
				PdfScanConfigs = pdfConfigs.Data.ToObservableCollection();

				var pdfDocuments = new List<ReceiptDocument>();

				// When called from LoadAsync, ReceiptDocuments has just been cleared, so no flags
				// are set there; later calls, such as the one after search-word management, see
				// the loaded tree.
				foreach (var receiptDocument in ReceiptDocuments)
				{
					var allPdfs = receiptDocument.GetPdfDocuments();

					if (allPdfs != null)
					{
						pdfDocuments.AddRange(allPdfs);
					}
				}

				foreach (var document in pdfDocuments)
				{
					// The flag is true only when no config's SupplierI3D equals the document's.
					// For example, with configs for suppliers 5 and 9, a document from supplier 7
					// gets true.
					document.HasNoConfig = !pdfConfigs.Data.Any(f => f.SupplierI3D == document.GetSupplierI3D());
				}
			}
		}

		private async Task ShowSearchwordManagement()
		{
			// The configs are reloaded after the dialog call returns, so changes made in
			// search-word management show up in PdfScanConfigs and the HasNoConfig flags.
			_receiptDocumentsDialogs.ShowSearchwordManagementView(new SearchwordManagementDialogViewModel(_receiptDocumentsConnector, _receiptDocumentsDialogs, Mode, true));
			await LoadAllConfigs();
		}
	}
}
