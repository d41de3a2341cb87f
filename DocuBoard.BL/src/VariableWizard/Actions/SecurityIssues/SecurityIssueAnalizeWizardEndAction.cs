/*
 * Runs the security analysis step at the end of the variable wizard. For each checked device it
 * reads the software inventory, asks the CVE service which known vulnerabilities match it,
 * replaces the device's stored security issues with that answer and collects pending patches.
 * Earlier wizard pages supply the customer and the device list through OnOtherPagePushData, and
 * this has to happen before MainTask runs, because the customer id goes into every saved issue and
 * selects the target directory. Results are kept on each SecurityIssueListViewModel in Devices.
 * GenerateExcelFile then turns them into a two-sheet workbook on the UI thread, and SaveDocument
 * files it in the customer's directory. A device that fails is marked on its own sub result and
 * the loop moves on, so the report is still built.
 */
using Caliburn.Micro;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Data.Entities.DocuBoard;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.RestRequests;
using TaldaLia.Bradefen.WebServices.Entities;
using DevExpress.Spreadsheet;
using DevExpress.Xpf.Spreadsheet;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.SecurityIssues;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.GarteRex;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Logging;
using Zenvirix.MVVM.Util.Util.Extensions;
using GarteRex.WebServices.Core.Entities.CveArea;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;

namespace DocuBoard.BL.VariableWizard.Actions.SecurityIssues
{
    public class SecurityIssueAnalizeWizardEndAction : VariableWizardEndAction
    {
        /// <summary>
        /// Asset management backend that supplies both the installed application inventory and the
        /// patch list for a device, looked up by the device's I3D.
        /// </summary>
        private readonly IAssetManagementServerService _browser;
        private readonly IPortalCveSecurityIssueService _cveSecurityIssueService;
        private readonly IBradefenDirectoryService _directoryService;
        private readonly IImageService _imageService;
        private readonly IAssetMangementSecurityIssuesService _securityIssuesService;
        /// <summary>
        /// Stays 0 until a customer-selected page pushes its data. It is written into every saved
        /// issue record and selects the directory the report is filed in.
        /// </summary>
        private int _userSelectedCustomerI3D;

        /// <summary>
        /// The base receives a report icon built from the image service and the display title,
        /// which GetTaskSummary also uses as the summary name.
        /// </summary>
        public SecurityIssueAnalizeWizardEndAction(
            IBradefenDirectoryService directoryService,
            IAssetManagementServerService browser,
            IPortalCveSecurityIssueService cveSecurityIssueService,
            IAssetMangementSecurityIssuesService securityIssuesService,
            IImageService imageService) : base(new System.Windows.Media.Imaging.BitmapImage(imageService.Report),
                                                                                                "Sicherheitsanalyse")
        {
            _directoryService = directoryService;
            _browser = browser;
            _cveSecurityIssueService = cveSecurityIssueService;
            _securityIssuesService = securityIssuesService;
            _imageService = imageService;
        }

        /// <summary>
        /// Replaced wholesale whenever a device selection is pushed, with every entry checked. It
        /// is null before that; GetTaskSummary handles null, while MainTask requires it to be set.
        /// Each entry also carries the Issues and Patches that the analysis fills in.
        /// </summary>
        public BindableCollection<SecurityIssueListViewModel> Devices { get; private set; }
        /// <summary>
        /// Copies an affected application from the CVE service shape into the storage shape. A null
        /// entry maps to null instead of throwing, so a list with gaps keeps its length.
        /// </summary>
        private static AssetManagementCveSecurityIssueApplicationDTO ToDto(
            CveSecurityIssueApplicationDTO enitiy)
        {
            if (enitiy == null)
            {
                return null;
            }

            var dto = new AssetManagementCveSecurityIssueApplicationDTO
            {
                Application = enitiy.Application,
                CveEntryID = enitiy.CveEntryId,
                Publisher = enitiy.Publisher,
                Version = enitiy.Version
            };

            return dto;
        }

        /// <summary>
        /// The same null-in, null-out copy for a reference link, used by IssueViewModelToDto for
        /// each link of an issue.
        /// </summary>
        private static AssetManagementCveSecurityIssueReferenceLinkDTO ToDto(
            CveSecurityIssueReferenceLinkDTO enitiy)
        {
            if (enitiy == null)
            {
                return null;
            }

            var dto = new AssetManagementCveSecurityIssueReferenceLinkDTO()
            {
                CveEntryID = enitiy.CveEntryId,
                Description = enitiy.Description,
                Link = enitiy.Link
            };

            return dto;
        }

        /// <summary>
        /// Builds one storage record per CVE hit for the given device, stamped with the selected
        /// customer and marked as a CVE-sourced entry; the CVSS fields and score are copied
        /// unchanged. A null application or link list stays null in the record because of the ?.
        /// operator, while a present list is mapped element by element through the ToDto overloads.
        /// </summary>
        private List<AssetManagementSecurityIssueDTO> IssueViewModelToDto(IList<CveSecurityIssueDTO> data, int deviceI3D)
        {
            return data.EmptyIfNull().Select(securityIssueListViewModel => new AssetManagementSecurityIssueDTO()
            {
                DeviceI3D = deviceI3D,
                CustomerI3D = _userSelectedCustomerI3D,
                Description = securityIssueListViewModel.Description,
                ExternalEntryID = "Cve",
                ExternalEntryIDKind = global::Bradefen.Data.WebServices.Monitoring.ExternalEntryIDKind.Cve,
                CveID = securityIssueListViewModel.CveEntryId,
                AccessVector = securityIssueListViewModel.AccessVector,
                AccessComplexity = securityIssueListViewModel.AccessComplexity,
                Authentication = securityIssueListViewModel.Authentication,
                ConfidentialityImpact = securityIssueListViewModel.ConfidentialityImpact,
                IntegrityImpact = securityIssueListViewModel.IntegrityImpact,
                AvailabilityImpact = securityIssueListViewModel.AvailabilityImpact,
                Source = securityIssueListViewModel.Source,
                GenerationDate = securityIssueListViewModel.GenerationDate,
                Score = securityIssueListViewModel.Score,
                CveSecurityIssueApplications = securityIssueListViewModel.CveSecurityIssueApplications
                                                                        ?.Select(ToDto)
                                                                        .ToList(),
                CveSecurityIssueReferenceLinks = securityIssueListViewModel.CveSecurityIssueReferenceLinks
                                                                           ?.Select(ToDto)
                                                                           .ToList()
            }).ToList();
        }

        /// <summary>
        /// Builds an xlsx workbook in memory. The first sheet has one row per device and CVE, the
        /// second one row per device and pending patch, and both have a bold header in row 2
        /// starting at column B. It creates a WPF spreadsheet control, which is why MainTask calls
        /// it through the application dispatcher.
        /// </summary>
        private byte[] GenerateExcelFile(List<SecurityIssueListViewModel> results)
        {
            using (var spreadsheetControl = new SpreadsheetControl())
            {
                var workbook = spreadsheetControl.Document;

                // -------------------------------
                //          SecurityIssues
                // -------------------------------
                workbook.Worksheets.Insert(0, "Übersicht #Anfälligkeiten");
                var worksheet = workbook.Worksheets[0];

                // -------------------------------
                //          Patches
                // -------------------------------
                workbook.Worksheets.Insert(1, "Übersicht #Patches");
                var secondWorksheet = workbook.Worksheets[1];

                // After the two inserts, the sheet the new document held first has moved to index
                // 2. Removing it leaves only the two report sheets.
                workbook.Worksheets.RemoveAt(2);

                // Flattens devices into one row per issue, so a device with three CVEs yields
                // three rows and a device with none yields no row. Null texts become empty strings
                // here, which keeps CalculateColumnWidth from reading the length of null and keeps
                // cells from being set to null.
                var data = results.EmptyIfNull()
                            .SelectMany(
                                device => device.Issues.EmptyIfNull(),
                                (device, issue) => new
                                {
                                    Host = device.Device.ShortName ?? string.Empty,
                                    Kind = device.Device.DeviceClass ?? string.Empty,
                                    CVE = issue.CveEntryId ?? string.Empty,
                                    Description = issue.Description ?? string.Empty,
                                    PublishedAt = issue.PublishedDateTime.ToString("dd.MM.yyyy HH:mm")
                                }).ToList();

                worksheet.Cells["B2"].Value = "Host";
                worksheet.Cells["B2"].Font.FontStyle = SpreadsheetFontStyle.Bold;
                // The width is the length of the longest host name or of the header, whichever is
                // longer, capped at 255 characters.
                worksheet.Columns["B"].WidthInCharacters = CalculateColumnWidth(data.Select(f => f.Host), "Host");

                worksheet.Cells["C2"].Value = "Typ";
                worksheet.Cells["C2"].Font.FontStyle = SpreadsheetFontStyle.Bold;
                worksheet.Columns["C"].WidthInCharacters = CalculateColumnWidth(data.Select(f => f.Kind), "Typ");

                worksheet.Cells["D2"].Value = "CVE";
                worksheet.Cells["D2"].Font.FontStyle = SpreadsheetFontStyle.Bold;
                worksheet.Columns["D"].WidthInCharacters = CalculateColumnWidth(data.Select(f => f.CVE), "CVE");

                worksheet.Cells["E2"].Value = "Veröffentlicht am";
                worksheet.Cells["E2"].Font.FontStyle = SpreadsheetFontStyle.Bold;
                worksheet.Columns["E"].WidthInCharacters = CalculateColumnWidth(data.Select(f => f.PublishedAt), "Veröffentlicht am");

                worksheet.Cells["F2"].Value = "Beschreibung";
                worksheet.Cells["F2"].Font.FontStyle = SpreadsheetFontStyle.Bold;
                worksheet.Columns["F"].WidthInCharacters = CalculateColumnWidth(data.Select(f => f.Description), "Beschreibung");
                var borders = worksheet.Range["F2"].Borders;
                borders.BottomBorder.Color = Color.Black;
                borders.BottomBorder.LineStyle = BorderLineStyle.Thin;

                for (int i = 0; i < data.Count; i++)
                {
                    var entry = data[i];
                    // Data starts one row below the header, so index 0 goes to row 3 and index 1
                    // to row 4.
                    var row = i + 3;

                    worksheet.Cells["B" + row].Value = entry.Host;
                    worksheet.Cells["C" + row].Value = entry.Kind;
                    worksheet.Cells["D" + row].Value = entry.CVE;
                    worksheet.Cells["E" + row].Value = entry.PublishedAt;
                    worksheet.Cells["F" + row].Value = entry.Description;
                }

                // The same flattening for patches, so a device with no patches contributes no rows
                // to the second sheet.
                var patchData = results.EmptyIfNull()
                            .SelectMany(
                                device => device.Patches.EmptyIfNull(),
                                (device, patch) => new
                                {
                                    Host = device.Device.ShortName ?? string.Empty,
                                    Category = patch.Category ?? string.Empty,
                                    Title = patch.Title ?? string.Empty
                                }).ToList();

                secondWorksheet.Cells["B2"].Value = "Host";
                secondWorksheet.Cells["B2"].Font.FontStyle = SpreadsheetFontStyle.Bold;
                secondWorksheet.Columns["B"].WidthInCharacters = CalculateColumnWidth(patchData.Select(f => f.Host), "Host");

                secondWorksheet.Cells["C2"].Value = "Kategorie";
                secondWorksheet.Cells["C2"].Font.FontStyle = SpreadsheetFontStyle.Bold;
                secondWorksheet.Columns["C"].WidthInCharacters = CalculateColumnWidth(patchData.Select(f => f.Category), "Host");

                secondWorksheet.Cells["D2"].Value = "Titel";
                secondWorksheet.Cells["D2"].Font.FontStyle = SpreadsheetFontStyle.Bold;
                secondWorksheet.Columns["D"].WidthInCharacters = CalculateColumnWidth(patchData.Select(f => f.Title), "Host");
                var secondBorders = secondWorksheet.Range["D2"].Borders;
                secondBorders.BottomBorder.Color = Color.Black;
                secondBorders.BottomBorder.LineStyle = BorderLineStyle.Thin;

                for (int i = 0; i < patchData.Count; i++)
                {
                    var entry = patchData[i];
                    var row = i + 3;

                    secondWorksheet.Cells["B" + row].Value = entry.Host;
                    secondWorksheet.Cells["C" + row].Value = entry.Category;
                    secondWorksheet.Cells["D" + row].Value = entry.Title;
                }

                // Makes the vulnerability sheet the one shown when the file is opened.
                workbook.Worksheets.ActiveWorksheet = worksheet;
                using (var stream = new MemoryStream())
                {
                    // Serialises while the control is still alive. The bytes are copied out with
                    // ToArray before both using blocks dispose the stream and the control.
                    spreadsheetControl.SaveDocument(stream, DevExpress.Spreadsheet.DocumentFormat.Xlsx);
                    return stream.ToArray();
                }
            }
        }

        /// <summary>
        /// Files the report in the selected customer's directory. On success it returns the
        /// directory lookup result, so callers only check IsError.
        /// </summary>
        private async Task<Result> SaveDocument(byte[] document)
        {
           // The invariant culture renders the time as MM/dd/yyyy HH:mm:ss. Replacing slashes and
           // colons with dashes gives a name such as Reports_MM-dd-yyyy HH-mm-ss.xlsx, free of the
           // path and drive separators.
           var dateFilename = DateTime.Now.ToString(CultureInfo.InvariantCulture).Replace(':', '-').Replace('/', '-');

            // get directory of customer
            var directoryReference = await _directoryService.GetDirectoryReference(new GetDirectoryReferenceRequest
            {
                ObjectI3D = _userSelectedCustomerI3D,
                ObjectKind = global::Bradefen.Interfaces.BradefenObjectKindNumeric.Customer,
                ReferenceKind = DirectoryReferenceKind.ResidesInDirectory
            });

            // A lookup that succeeds but yields no directory is handed back as it is. It carries
            // no error flag, so MainTask treats that run as saved.
            if (directoryReference.IsError || directoryReference.Data == null)
            {
                return directoryReference;
            }

            var result = await _directoryService.AddDocumentToDirectory(new AddDocumentToDirectoryRequest()
            {
                DirectoryID = directoryReference.Data.I3D,
                FileData = document,
                Filename = $@"Reports\Reports_{dateFilename}.xlsx",
            });

            // An upload failure is returned in place of the directory result, so its message
            // reaches MainTask.
            if (result.IsError)
            {
                return result;
            }

            return directoryReference;
        }

        /// <summary>
        /// Returns the character count of the longest string among the items plus the header,
        /// limited to 255. The header is always appended, so Max never sees an empty sequence. With
        /// no data rows the width is just the header length, for example 4 for Host, and a
        /// 300-character description gives 255.
        /// </summary>
        private int CalculateColumnWidth(IEnumerable<string> items, string additionalItem)
        {
            return Math.Min(items
                       .Concat(new[]
                       {
                                    additionalItem
                       })
                       .Max(f => f.Length),
                    255);
        }
        /// <summary>
        /// Processes the checked devices one after another, awaiting each before the next starts.
        /// It then builds and saves a single report covering all of them.
        /// </summary>
        protected override async Task MainTask(
            VariableWizardTaskResult mainTaskResult,
            CancellationToken token)
        {
            int finishedCount = 0;
            // All sub results are created up front, so every selected device appears in the
            // progress view with its class icon before any work begins.
            var deviceResults = Devices.Where(f => f.IsChecked).Select(x =>
                new Tuple<SecurityIssueListViewModel, VariableWizardTaskResult>(x,
                                (VariableWizardTaskResult) mainTaskResult.CreateSubResult(x.Device.ShortName,
                                        "Schwachstellen werden analysiert",
                                        _imageService.DeviceClassToImage(x.Device.DeviceClass),
                                        false, null, false)))
                .ToList();

            foreach (var maschine in Devices.Where(f => f.IsChecked))
            {
                // Finds the sub result created for this same view model, matched by reference.
                var deviceTaskResult = deviceResults.FirstOrDefault(x => x.Item1 == maschine)?.Item2;
                var task = await InventoryItem(token, deviceTaskResult, maschine);

                finishedCount++;

                // A failed device only marks its own sub result as mixed. The loop continues, and
                // the report still includes whatever Issues or Patches were set for that device
                // before the failure.
                if (task.IsSuccess)
                {
                    deviceTaskResult.FinishTask("Erfolgreich abgeschlossen");
                }
                else
                {
                    deviceTaskResult.CancelTask(task.Message, null, VariableWizardSuccessState.Mixed);
                }

                // Shows progress as finished count over checked count. For example, after the
                // second of five devices it reads 2 von 5 Geräten abgeschlossen.
                mainTaskResult.UpdateWorkingMessage(string.Format("{0} von {1} Geräten abgeschlossen",
                    finishedCount,
                    Devices.Count(f => f.IsChecked)));
            }

            mainTaskResult.UpdateWorkingMessage("Erstelle Tabellen...");

            // The workbook is generated synchronously on the UI dispatcher from every entry in
            // Devices, checked or not. Rows come only from the Issues and Patches each entry
            // holds.
            var document = Application.Current.Dispatcher.Invoke(new Func<byte[]>(() =>
            {
                return GenerateExcelFile(Devices.ToList());
            }));

            mainTaskResult.UpdateWorkingMessage("Speichere...");
            var saveTask = await SaveDocument(document);

            // A failed save cancels the overall task as mixed, with the service message appended.
            // The per-device results stay as they were.
            if (saveTask.IsError)
            {
                mainTaskResult.CancelTask($"Bereits #Anfälligkeiten für einen Kunden vorhanden: {saveTask.Message}", null, VariableWizardSuccessState.Mixed);
            }
        }
        /// <summary>
        /// Runs the vulnerability lookup first and queries patches only if it succeeded, so a
        /// device whose inventory could not be read gets no patch data from this run.
        /// </summary>
        private async Task<Result> InventoryItem(
            CancellationToken token,
            VariableWizardTaskResult taskResult,
            SecurityIssueListViewModel item)
        {
            var secrityIssueTask = await GetSecurityIssues(token, taskResult, item);
            if (secrityIssueTask.IsError)
            {
                return secrityIssueTask;
            }

            return await GetPendingPatches(taskResult, item);
        }
        /// <summary>
        /// Fills item.Patches with updates that are still needed and whose category contains
        /// Funktionserweiterung. An empty answer counts as success and leaves Patches untouched.
        /// </summary>
        private async Task<Result> GetPendingPatches(VariableWizardTaskResult taskResult, SecurityIssueListViewModel item)
        {
            taskResult.UpdateWorkingMessage($"Abfrage von noch nicht installierten Patches...");

            var patches = await _browser.GetAllAssetManagementPatch(item.Device.I3D);

            if (patches.IsError)
            {
                return Result.AsError($"Fehler beim abfragen der Patchinformationen: {patches?.Message}");
            }

            if (!patches.Data.EmptyIfNull().Any()) return Result.AsSuccess();

            item.Patches = patches.Data
                                .Where(x => x.InstallationResult.Equals("Needed") && x.Category.Contains("Funktionserweiterung"))
                                .ToList();

            return Result.AsSuccess();
        }

        /// <summary>
        /// Reads the device's software inventory, sends it to the CVE service and replaces the
        /// device's stored issues with the answer. The issues found are also kept on item.Issues
        /// for the report.
        /// </summary>
        private async Task<Result> GetSecurityIssues(CancellationToken token,
            VariableWizardTaskResult taskResult,
            SecurityIssueListViewModel item)
        {
            taskResult.UpdateWorkingMessage($"Softwareinventar wird abgefragt...");

            var application = await _browser.GetAllAssetManagementApplication(item.Device.I3D);
            // Missing inventory is treated as an error, but the device's stored issues are still
            // removed so that no outdated CVEs remain for it. The null test comes first, so the
            // other two tests never read a null result.
            if (application == null || !application.Data.EmptyIfNull().Any() || application.IsError)
            {
                var deleteTask =
                        await _securityIssuesService.DeleteDeviceFromIssuesByFilter(
                                new global::Bradefen.BusinessLogic.DocuBoard.AssetMangementSecurityIssueFilter
                                {
                                    DeviceI3D = item.Device.I3D
                                });

                // A failed delete is logged and noted on the sub result, but it does not change
                // the outcome, which is an error either way.
                if (deleteTask.IsError)
                {
                    DocuBoardLogging.DocuBoardDalLogger.Error(deleteTask.Message, deleteTask.Exception);
                    taskResult.AddErrorMessage($"Fehler beim entfernen der alte Einträge: {deleteTask.Message}");
                }

                return Result.AsError($"Softwareinventar konnte nicht abgefragt werden: {application?.Message}");
            }

            // get cves
            taskResult.UpdateWorkingMessage($"Abfrage der Schwachstellen im Server...");
            try
            {
                // Each inventory entry is sent with its I3D cast to int as BradefenId.
                var tasks = await _cveSecurityIssueService.GetSecurityIssuesByApplicationList(
                    application.Data.Select(x => new PortalApplicationDTO
                    {
                        BradefenId = (int)x.I3D,
                        DisplayName = x.DisplayName,
                        Publisher = x.Publisher,
                        Version = x.Version
                    }).ToList());

                // A service error returns before item.Issues is assigned, so both the view model
                // and the stored records are left untouched.
                if (tasks.IsError)
                {
                    return tasks;
                }
                item.Issues = tasks.Data;

                var message = "Anfälligkeiten aus der Cloud abgefragt.";
                taskResult.UpdateWorkingMessage(message);

                taskResult.UpdateWorkingMessage("Speichere...");

                // Important: every time a collation must be deleted..., because
                // else cve ids would be duplicated for the maschine
                var deleteTask =
                        await _securityIssuesService.DeleteDeviceFromIssuesByFilter(
                                new global::Bradefen.BusinessLogic.DocuBoard.AssetMangementSecurityIssueFilter
                                {
                                    DeviceI3D = item.Device.I3D
                                });

                // As in the inventory branch, a failed delete is only logged and reported, and
                // saving still goes ahead.
                if (deleteTask.IsError)
                {
                    DocuBoardLogging.DocuBoardDalLogger.Error(deleteTask.Message, deleteTask.Exception);
                    taskResult.AddErrorMessage($"Fehler beim entfernen der alte Einträge: {deleteTask.Message}");
                }

                // With zero hits nothing is saved, so after the delete the device has no stored
                // issues.
                if (item.Issues.Any())
                {
                    var dtoIssue = IssueViewModelToDto(item.Issues, item.Device.I3D);
                    var saveTask = await _securityIssuesService.SaveOrUpdateSecurityIssues(dtoIssue);

                    // The save result is read as the list of stored records. Getting none back for
                    // a non-empty request cancels the sub result and fails the device.
                    if (saveTask.Data.Count < 1)
                    {
                        var fixIssueMessage = "Es konnten keine #Anfälligkeiten auf dem Server gefunden werden." +
                                              "Bitte reparieren Sie die SqlServer Datenbank." +
                                              " Informationen hierzu finden Sie auf www.support-portal.example";
                        taskResult.CancelTask(fixIssueMessage, null, VariableWizardSuccessState.Mixed);
                        return Result.AsError(fixIssueMessage);
                    }
                }

                return Result.AsSuccess(message);
            }
            catch (Exception ex)
            {
                // Any exception from the lookup, the delete or the save lands here. The sub result
                // is cancelled as mixed and the exception text is attached.
                taskResult.CancelTask($"Fehler beim Importieren der Bedrohungen. Die Informationen wurden nicht gespeichert.", null, VariableWizardSuccessState.Mixed);
                taskResult.AddErrorMessage(ex.Message);
                return Result.FromException(ex);
            }
        }

        /// <summary>
        /// Returns null when nothing is selected. Otherwise it returns one parent entry with the
        /// selected count and one child per device with its name and class icon.
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            if (Devices == null || Devices.Count(f => f.IsChecked) == 0)
            {
                return null;
            }

            var selectedDevices = Devices.Where(f => f.IsChecked).ToList();

            var data = new InventorySummary
            {
                Name = "Sicherheitsanalyse",
                Image = PageResult.Image,
                Description = $"{selectedDevices.Count} Sicherheitsprüfungen bestätigt"
            };

            foreach (var machine in selectedDevices)
            {
                data.ChildSummaries.Add(new InventorySummary
                {
                    Name = machine.Device.ShortName,
                    Image = _imageService.DeviceClassToImage(machine.Device.DeviceClass)
                });
            }

            return data;
        }

        /// <summary>
        /// Reacts to the two page types it needs and ignores all others. A customer push only
        /// stores the id. A device push rebuilds Devices from scratch with all entries checked,
        /// dropping any earlier check states and results.
        /// </summary>
        public override void OnOtherPagePushData(
            object sender,
            WizardData.IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected)
            {
                var customerSelected = wizardData as InventoryWizardPageCustomerSelected;
                _userSelectedCustomerI3D = customerSelected.Customer.Customer.I3D;
            }
            else if (wizardData is InventoryWizardPageDevicesSelected)
            {
                var devices = wizardData as InventoryWizardPageDevicesSelected;
                Devices = new BindableCollection<SecurityIssueListViewModel>(
                        devices.Devices.Select(x => new SecurityIssueListViewModel
                        {
                            Device = x,
                            IsChecked = true
                        }));
            }
        }

        /// <summary>
        /// Returns null, so this action provides no serialisable description of itself.
        /// </summary>
        public override Tuple<SerializableEndActionType, string>
                ToSerializableEndAction() => null;

        public void SetData()
        {
        }
    }
}
