/*
 * Drives a dashboard of asset-management event logs for one selected customer. It asks an eventlog
 * service, resolved through Caliburn's IoC, for two things built from the same filter of period
 * and customer: per-severity hourly counts and one page of log entries. GenerateSeverities turns
 * the counts into five severity categories, per-severity totals, pie data and five 24-point hourly
 * series. LoadEvents fills EventlogList and PageCount for the paged grid. The setters for company,
 * period, page size and category flags start these loads fire-and-forget, so several loads can
 * overlap and share IsLoading. ExportExcel writes the loaded page and the severity totals into a
 * two-sheet workbook.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DevExpress.Spreadsheet;
using DevExpress.Xpf.Charts;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.EvenlogDashboard
{
    /// <summary>
    /// Derives from Caliburn.Micro.Screen, whose NotifyOfPropertyChange raises the change events
    /// the view binds to. The backing-field properties below compare against the field first, so
    /// assigning an equal value raises no event and starts no load.
    /// </summary>
    public class EventlogDashboardViewModel : Caliburn.Micro.Screen
    {
        #region FIELDS

        /// <summary>
        /// First of five hourly series, one per severity. GenerateTimeChart replaces each of them
        /// with a new 24-item collection.
        /// </summary>
        private ObservableCollection<EventlogDashboardChartItem> _eventlogTimeDataCritical;

        /// <summary>
        /// Holds the five categories in the fixed order Critical, Error, Warning, Notice,
        /// Informational. GenerateSeverities later reads them by index 0 to 4 in that order, so the
        /// order must not change.
        /// </summary>
        private ObservableCollection<EventlogDashboardGridSeverities> _severityCategories;

        /// <summary>
        /// Contains the localized period texts. _selectedDate holds one of them, and GenerateFilter
        /// maps it to a date range by plain string equality.
        /// </summary>
        private ObservableCollection<string> _availableDates;
        private string _selectedDate;

        private ObservableCollection<Bradefen.Data.WebServices.Administration.AssetManagement.AssetManagementEventlogDTO> _eventlogList;

        /// <summary>
        /// Sum of the five category amounts from the last severity count.
        /// </summary>
        private int _totalLogs;
        /// <summary>
        /// Severity3 to Severity7 hold the totals for Critical, Error, Warning, Notice and
        /// Informational, in that order.
        /// </summary>
        private int _severity7Amount;
        private int _severity6Amount;
        private int _severity5Amount;
        private int _severity4Amount;
        private int _severity3Amount;

        private bool _isLoading;
        private string _loadingContent;

        /// <summary>
        /// Initialize sets these four flags to true. Changing one through its property reloads the
        /// current page of events.
        /// </summary>
        private bool _applicationSelected;
        private bool _securitySelected;
        private bool _systemSelected;
        private bool _otherSelected;

        /// <summary>
        /// Customer whose I3D goes into every filter. While it is null, GenerateSeverities,
        /// LoadEvents and ExportExcel return without doing anything.
        /// </summary>
        private Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO _selectedCompany;

        /// <summary>
        /// Built as a new collection on each severity load, but it holds the same category objects
        /// as _severityCategories.
        /// </summary>
        private ObservableCollection<EventlogDashboardGridSeverities> _pieChartSeverityCategories;

        private ObservableCollection<EventlogDashboardChartItem> _eventlogTimeDataError;
        private ObservableCollection<EventlogDashboardChartItem> _eventlogTimeDataInformational;
        private ObservableCollection<EventlogDashboardChartItem> _eventlogTimeDataNotice;
        private ObservableCollection<EventlogDashboardChartItem> _eventlogTimeDataWarning;

        /// <summary>
        /// 1-based page index sent with the paging request.
        /// </summary>
        private int _currentPage;
        /// <summary>
        /// Page count reported by the service; it stays 0 until the first successful load.
        /// </summary>
        private int _pageCount;
        private int _entriesPerPage;
        private List<int> _entriesPerPageList;
        #endregion FIELDS

        #region CTOR

        /// <summary>
        /// Only sets the title and creates the commands. Lists, period choices and page settings
        /// are set up later in Initialize.
        /// </summary>
        public EventlogDashboardViewModel()
        {
            DisplayName = LocalizedStrings.EventlogDashboardViewModel_EventlogDashboardViewModel_GlobaleEreignisanzeige;
            InitCommands();
        }

        /// <summary>
        /// Must run before the view uses the lists. It assigns the flag and period fields directly
        /// instead of through their properties, because those setters would each start loads.
        /// </summary>
        public async Task Initialize()
        {
            _applicationSelected = true;
            _securitySelected = true;
            _systemSelected = true;
            _otherSelected = true;

            IsLoading = true;
            LoadingContent = LocalizedStrings.EventlogDashboardViewModel_Initialize_LadeEvents;

            AvailableDates = new ObservableCollection<string>();
            AvailableDates.Add(LocalizedStrings.EventlogDashboardViewModel_Initialize_Heute);
            AvailableDates.Add(LocalizedStrings.EventlogDashboardViewModel_Initialize_Gestern);
            AvailableDates.Add(LocalizedStrings.EventlogDashboardViewModel_Initialize_Letzte7Tage);
            AvailableDates.Add(LocalizedStrings.EventlogDashboardViewModel_Initialize_Letzte30Tage);
            AvailableDates.Add(LocalizedStrings.EventlogDashboardViewModel_Initialize_Gesamt);
            // The default period is the "last 7 days" text. Writing the field directly skips the
            // SelectedDate setter, which would start both loads.
            _selectedDate = AvailableDates.FirstOrDefault(x => x == LocalizedStrings.EventlogDashboardViewModel_Initialize_Letzte7Tage);

            EntriesPerPageList = new List<int>() { 150, 250, 500, 1000 };
            // Goes through the setter because the field starts at 0. The setter also sets
            // CurrentPage to 1 and calls LoadEvents, which returns at once while no company is
            // selected.
            EntriesPerPage = 150;
            CurrentPage = 1;

            // Starts with an empty list so the view and ExportExcel never see null before the
            // first load.
            EventlogList = new ObservableCollection<Bradefen.Data.WebServices.Administration.AssetManagement.AssetManagementEventlogDTO>();
            // With no company selected yet, this returns early and leaves IsLoading true; the next
            // line resets it.
            await GenerateSeverities();

            IsLoading = false;
            // Plain auto-property, so setting it raises no change event.
            IsDataInitialized = true;
        }

        /// <summary>
        /// Public, so callers can rebuild the commands. Next and Previous are paired with
        /// predicates that read CurrentPage and PageCount.
        /// </summary>
        public void InitCommands()
        {
            ExcelExportCommand = new AsyncCommand(ExportExcel);
            NextCommand = new DelegateCommand(Next, CanNext);
            PreviousCommand = new DelegateCommand(Previous, CanPrevious);
        }
        #endregion CTOR

        #region METHODS

        /// <summary>
        /// Fetches severity counts for the current filter, then fills or updates the categories,
        /// the five totals, TotalLogs, the pie data and the hourly series. If no company is
        /// selected it returns early and leaves IsLoading true.
        /// </summary>
        private async Task GenerateSeverities()
        {
            IsLoading = true;
            LoadingContent = LocalizedStrings.EventlogDashboardViewModel_GenerateSeverities_LadeDiagrammdaten;

            if (SelectedCompany == null)
            {
                return;
            }

            // Data holds entries by severity, each with HourWithCount items of hour and amount. A
            // category total is the sum over all hours. For example, Critical with hour 3 → 2 and
            // hour 14 → 5 gives 7.
            var response = await IoC.Get<Contracts.Bradefen.IAssetManagementEventlogService>().GetAssetManagementEventlogSeverityCount(GenerateFilter());

            // The first successful run creates the categories. Later runs keep the same objects
            // and only overwrite their amounts.
            if (SeverityCategories == null || SeverityCategories.Count == 0)
            {
                // Assigns the field, not the property. The SeverityCategories setter would start
                // LoadEvents while HasLoadedEvents is false, so the change event is raised by hand
                // further down.
                _severityCategories = new ObservableCollection<EventlogDashboardGridSeverities>();

                // Critical
                var criticalCategory = new EventlogDashboardGridSeverities() { Color = System.Windows.Media.Color.FromRgb(202, 45, 40).ToString(), Severity = Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Critical, Amount = response.Data.FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Critical)?.HourWithCount.Sum(x => x.Amount) ?? 0 };// Critical
                // The ?? 0 fallback gives an amount of 0 when the response has no entry for that
                // severity. The color is kept as the string form of a WPF color, and
                // GenerateTimeChart copies it into the hourly points.
                SeverityCategories.Add(criticalCategory);
                Severity3Amount = criticalCategory.Amount;

                // Error
                var errorCategory = new EventlogDashboardGridSeverities() { Color = System.Windows.Media.Color.FromRgb(255, 188, 0).ToString(), Severity = Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Error, Amount = response.Data.FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Error)?.HourWithCount.Sum(x => x.Amount) ?? 0 };// Error
                SeverityCategories.Add(errorCategory);
                Severity4Amount = errorCategory.Amount;

                // Warning
                var warningCategory = new EventlogDashboardGridSeverities() { Color = System.Windows.Media.Color.FromRgb(240, 237, 0).ToString(), Severity = Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Warning, Amount = response.Data.FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Warning)?.HourWithCount.Sum(x => x.Amount) ?? 0 };// Warning
                SeverityCategories.Add(warningCategory);
                Severity5Amount = warningCategory.Amount;

                // Notice
                var noticeCategory = new EventlogDashboardGridSeverities() { Color = System.Windows.Media.Color.FromRgb(149, 211, 255).ToString(), Severity = Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Notice, Amount = response.Data.FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Notice)?.HourWithCount.Sum(x => x.Amount) ?? 0 };// Notice
                SeverityCategories.Add(noticeCategory);
                Severity6Amount = noticeCategory.Amount;

                // Informational
                var informationalCategory = new EventlogDashboardGridSeverities() { Color = System.Windows.Media.Color.FromRgb(56, 239, 125).ToString(), Severity = Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Informational, Amount = response.Data.FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Informational)?.HourWithCount.Sum(x => x.Amount) ?? 0 };// Informational
                SeverityCategories.Add(informationalCategory);
                // Raised by hand because the field was written directly above.
                NotifyOfPropertyChange(() => SeverityCategories);
                Severity7Amount = informationalCategory.Amount;

                // Adds the five amounts. For example, 7 + 3 + 0 + 12 + 40 gives TotalLogs 62.
                TotalLogs = criticalCategory.Amount + errorCategory.Amount + warningCategory.Amount + noticeCategory.Amount + informationalCategory.Amount;

                // A new instance each time, so the reference check in the setter passes and the
                // pie binding is notified.
                PieChartSeverityCategories = new ObservableCollection<EventlogDashboardGridSeverities>();

                if (SeverityCategories != null)
                {
                    foreach (var category in SeverityCategories)
                    {
                        PieChartSeverityCategories.Add(category);
                    }
                }
            }
            else
            {
                // Reset to zero because the loop below adds each updated amount to it.
                TotalLogs = 0;
                // A new collection even though the items are the same objects. Replacing the
                // reference is what raises the property change the pie chart reacts to.
                PieChartSeverityCategories = new ObservableCollection<EventlogDashboardGridSeverities>();
                foreach (var eventlogDashboardGridSeveritiese in SeverityCategories)
                {
                    // Updates the existing category in place, matched by its Severity value.
                    // Severities missing from the response fall back to 0.
                    eventlogDashboardGridSeveritiese.Amount = response.Data.FirstOrDefault(x => x.Severity == eventlogDashboardGridSeveritiese.Severity)?.HourWithCount
                        .Sum(x => x.Amount) ?? 0;
                    TotalLogs += eventlogDashboardGridSeveritiese.Amount;
                    PieChartSeverityCategories.Add(eventlogDashboardGridSeveritiese);
                }

                // Relies on the fixed creation order: index 0 is Critical through index 4
                // Informational.
                Severity3Amount = SeverityCategories[0].Amount;
                Severity4Amount = SeverityCategories[1].Amount;
                Severity5Amount = SeverityCategories[2].Amount;
                Severity6Amount = SeverityCategories[3].Amount;
                Severity7Amount = SeverityCategories[4].Amount;
            }

            // Runs after the categories exist, because GenerateTimeChart reads their colors.
            GenerateTimeChart(response.Data);


            IsLoading = false;
        }

        /// <summary>
        /// Builds the service filter from SelectedDate and SelectedCompany. Both GenerateSeverities
        /// and LoadEvents use it, so the counts and the grid always refer to the same period and
        /// customer.
        /// </summary>
        public Bradefen.Interfaces.Events.AssetManagementEventlogFilter GenerateFilter()
        {
            var filter = new Bradefen.Interfaces.Events.AssetManagementEventlogFilter();

            // SelectedDate is compared against the localized period texts. A value that matches
            // none of them leaves both dates unset on the filter.
            switch (SelectedDate)
            {
                case string s when s == LocalizedStrings.EventlogDashboardViewModel_Initialize_Letzte7Tage:
                    // Measured from the local clock at call time. For example, at 10:00 the range
                    // is 10:00 seven days earlier up to now.
                    filter.DateOfOccurenceFrom = DateTime.Now.AddDays(-7);
                    filter.DateOfOccurenceTo = DateTime.Now;
                    break;

                case string s when s == LocalizedStrings.EventlogDashboardViewModel_Initialize_Letzte30Tage:
                    filter.DateOfOccurenceFrom = DateTime.Now.AddDays(-30);
                    filter.DateOfOccurenceTo = DateTime.Now;
                    break;

                case string s when s == LocalizedStrings.EventlogDashboardViewModel_Initialize_Gestern:
                    filter.DateOfOccurenceFrom = DateTime.Now.AddDays(-1);
                    filter.DateOfOccurenceTo = DateTime.Now.AddDays(-1);
                    break;

                case string s when s == LocalizedStrings.EventlogDashboardViewModel_Initialize_Heute:
                    filter.DateOfOccurenceFrom = DateTime.Now;
                    filter.DateOfOccurenceTo = DateTime.Now;
                    break;

                case string s when s == LocalizedStrings.EventlogDashboardViewModel_Initialize_Gesamt:
                    // "Total" is expressed as a window reaching a hundred years back.
                    filter.DateOfOccurenceFrom = DateTime.Now.AddYears(-100);
                    filter.DateOfOccurenceTo = DateTime.Now;
                    break;
            }

            // Reading I3D throws when SelectedCompany is null. Both calling methods check for a
            // company before they get here.
            filter.CustomerI3D = new List<int> { SelectedCompany.I3D };

            return filter;
        }

        /// <summary>
        /// Requests the page given by CurrentPage, sized by EntriesPerPage, for the current filter.
        /// On success it replaces EventlogList and PageCount. On a service error or exception it
        /// shows the message and keeps the previous list.
        /// </summary>
        public async Task LoadEvents()
        {
            if (SelectedCompany == null)
            {
                return;
            }

            IsLoading = true;
            LoadingContent = LocalizedStrings.EventlogDashboardViewModel_Initialize_LadeEvents;

            try
            {
                var eventlogs = await IoC.Get<Contracts.Bradefen.IAssetManagementEventlogService>().GetAssetManagementEventlogsPaging(new Bradefen.Interfaces.Events.AssetManagementEventlogPagingFilter()
                {
                    EntriesPerPage = EntriesPerPage,
                    Page = CurrentPage,
                    Filter = GenerateFilter()
                });

                // An error response leaves EventlogList, PageCount and HasLoadedEvents unchanged.
                if (eventlogs.IsError)
                {
                    System.Windows.Forms.MessageBox.Show(eventlogs.Message);
                    IsLoading = false;
                    return;
                }

                // Wraps the result in a new collection so the grid binding gets a fresh instance.
                EventlogList = new ObservableCollection<Bradefen.Data.WebServices.Administration.AssetManagement.AssetManagementEventlogDTO>(eventlogs.Data.Result);
                PageCount = eventlogs.Data.PageCount;

                // CurrentPageText is computed. The PageCount setter does not notify it, so the
                // event is raised here.
                NotifyOfPropertyChange(() => CurrentPageText);
                // From now on, assigning SeverityCategories no longer starts a load of its own.
                HasLoadedEvents = true;
            }
            catch (Exception ex)
            {
                // Any exception from the service call ends here as a message box. IsLoading is
                // then reset below.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            IsLoading = false;
        }

        /// <summary>
        /// Builds one 24-point series per severity, for hours 0 to 23. Each point takes the amount
        /// for that hour, or 0 if there is none. For example, Error with hour 14 → 5 gives the
        /// point at index 14 the Amount 5 and the Time 14:00.
        /// </summary>
        private void GenerateTimeChart(List<Bradefen.Interfaces.Events.AssetManagementEventlogSeverityCountObject> severityCounts)
        {
            // Critical
            EventlogTimeDataCritical = new ObservableCollection<EventlogDashboardChartItem>();

            // Every point uses the fixed day 1900-01-01, so only the hour varies on the time axis.
            for (int i = 0; i < 24; i++)
            {
                EventlogTimeDataCritical.Add(new EventlogDashboardChartItem()
                {
                    Amount = severityCounts
                        .FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Critical)?.HourWithCount
                        .FirstOrDefault(x => x.Hour == i)?.Amount ?? 0,
                    Time = new DateTime(1900, 1, 1, i, 0, 0),
                    Color = SeverityCategories.FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Critical)?.Color
                });
            }

            // Error
            EventlogTimeDataError = new ObservableCollection<EventlogDashboardChartItem>();

            // Same construction as the Critical series, filtered to Error.
            for (int i = 0; i < 24; i++)
            {
                EventlogTimeDataError.Add(new EventlogDashboardChartItem()
                {
                    Amount = severityCounts
                        .FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Error)?.HourWithCount
                        .FirstOrDefault(x => x.Hour == i)?.Amount ?? 0,
                    Time = new DateTime(1900, 1, 1, i, 0, 0),
                    Color = SeverityCategories.FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Error)?.Color
                });
            }

            // Warning
            EventlogTimeDataWarning = new ObservableCollection<EventlogDashboardChartItem>();

            // Same construction, filtered to Warning.
            for (int i = 0; i < 24; i++)
            {
                EventlogTimeDataWarning.Add(new EventlogDashboardChartItem()
                {
                    Amount = severityCounts
                        .FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Warning)?.HourWithCount
                        .FirstOrDefault(x => x.Hour == i)?.Amount ?? 0,
                    Time = new DateTime(1900, 1, 1, i, 0, 0),
                    Color = SeverityCategories.FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Warning)?.Color
                });
            }

            // Notice
            EventlogTimeDataNotice = new ObservableCollection<EventlogDashboardChartItem>();

            // Same construction, filtered to Notice.
            for (int i = 0; i < 24; i++)
            {
                EventlogTimeDataNotice.Add(new EventlogDashboardChartItem()
                {
                    Amount = severityCounts
                        .FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Notice)?.HourWithCount
                        .FirstOrDefault(x => x.Hour == i)?.Amount ?? 0,
                    Time = new DateTime(1900, 1, 1, i, 0, 0),
                    Color = SeverityCategories.FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Notice)?.Color
                });
            }

            // Informational
            EventlogTimeDataInformational = new ObservableCollection<EventlogDashboardChartItem>();

            // Same construction, filtered to Informational.
            for (int i = 0; i < 24; i++)
            {
                EventlogTimeDataInformational.Add(new EventlogDashboardChartItem()
                {
                    Amount = severityCounts
                        .FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Informational)?.HourWithCount
                        .FirstOrDefault(x => x.Hour == i)?.Amount ?? 0,
                    Time = new DateTime(1900, 1, 1, i, 0, 0),
                    Color = SeverityCategories.FirstOrDefault(x => x.Severity == Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Informational)?.Color
                });
            }
        }

        /// <summary>
        /// Exports the data in a excel sheet
        /// </summary>
        public async Task ExportExcel()
        {
            // Without a company there is no data or file name, so it returns without asking for a
            // path.
            if (SelectedCompany == null)
            {
                return;
            }

            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = Bradefen.Mailing.MailLib.CapsuleStructure.All_Types_Files;
            // The file name is a localized prefix plus the company name with backslashes replaced
            // by underscores. For example, "North\East" becomes "North_East".
            saveFileDialog.FileName = LocalizedStrings.EventlogDashboardViewModel_ExportExcel_Ereignisse + SelectedCompany.Name.Replace('\\', '_');
            // Cancelling the dialog writes nothing.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The first sheet lists the loaded entries grouped by device under a three-row header.
            // The second sheet lists event IDs and the severity totals.
            var workbook = new Workbook();
            Worksheet worksheet = workbook.Worksheets[0];
            worksheet.Name = LocalizedStrings.Geräte;
            worksheet.PrintOptions.FitToPage = true;
            // Fits the printout to one page in width and leaves the number of pages in height
            // open.
            worksheet.PrintOptions.FitToWidth = 1;
            worksheet.PrintOptions.FitToHeight = 0;
            worksheet.ActiveView.Orientation = PageOrientation.Landscape;

            // Has nine untyped columns, but each header row fills only the first cell.
            var tableHead = new DataTable("TableHead");
            for (int i = 0; i < 9; i++)
            {
                tableHead.Columns.Add();
            }

            tableHead.Rows.Add(LocalizedStrings.EventlogDashboardViewModel_ExportExcel_Kunde + SelectedCompany.Name);
            tableHead.Rows.Add(LocalizedStrings.EventlogDashboardViewModel_ExportExcel_AuflistungDerEreignisseImZeitraum + SelectedDate);
            // Today's date in day.month.year form with zero padding. For example, day 5 of month 3
            // becomes "05.03." followed by the four-digit year.
            tableHead.Rows.Add(LocalizedStrings.PlanGridViewModel_ExportExcel_Datum + string.Format("{0:00}.{1:00}.{2:0000}", DateTime.Today.Day, DateTime.Today.Month, DateTime.Today.Year));

            // The Severity column stays empty in every row added below.
            var tbl = new DataTable("TableEventlog");
            tbl.Columns.Add(LocalizedStrings.Gerät);
            tbl.Columns.Add("Severity");
            tbl.Columns.Add(LocalizedStrings.DeploymentRunningJobView_Datum);
            tbl.Columns.Add(LocalizedStrings.EreignisId);
            tbl.Columns.Add(LocalizedStrings.Beschreibung);

            // Distinct keeps the order in which each device name first appears in EventlogList.
            var devices = EventlogList.Select(x => x.DeviceName).Distinct();
            // Sheet row where the first device's row group starts.
            var gruppedRow = 6;
            foreach (var device in devices)
            {
                tbl.Rows.Add(device);
                foreach (var events in EventlogList.Where(x => x.DeviceName == device).ToList())
                {
                    // The event rows leave the first two columns empty. The device name appears
                    // only in its own heading row above them.
                    tbl.Rows.Add(null, null, events.OccuredDateTime, events.EventId, events.Message);
                }
                // Groups a range that spans as many rows as the device has events, plus one. The
                // start then moves on by that count plus one for the blank spacer row. For
                // example, a device with 3 events gives A6:H9, and the next group starts at row
                // 10.
                worksheet.Range["A" + gruppedRow + ":H" + (gruppedRow + EventlogList.Count(x => x.DeviceName == device))].GroupRows(false);
                gruppedRow += EventlogList.Count(x => x.DeviceName == device);
                gruppedRow++;
                tbl.Rows.Add();
            }

            // Import uses zero-based row and column indexes. The header goes in without column
            // names from row 0. The event table goes in with column names at index 3, which is
            // sheet row 4 and is why A4 is bolded.
            worksheet.Import(tableHead, false, 0, 0);
            worksheet.Import(tbl, true, 3, 0);

            worksheet.Range["A:A"].ColumnWidth = 130 * 4;
            worksheet.Range["B:B"].ColumnWidth = 100;
            worksheet.Range["D:D"].ColumnWidth = 110 * 5;
            worksheet.Range["E:E"].ColumnWidth = 250;

            // Bolding column A covers the header rows and every device heading row.
            worksheet.Range["A:A"].Font.Bold = true;
            worksheet.Range["A4:E4"].Font.Bold = true;
            worksheet.Cells["A4:D4"].Font.Bold = true;

            // Adds the second sheet, which Worksheets[1] picks up below.
            workbook.Worksheets.Add(LocalizedStrings.EventsTreeItemViewModel_Ereignisse);

            var worksheet2 = workbook.Worksheets[1];

            var tableEvents = new DataTable("TableEvents");
            tableEvents.Columns.Add(LocalizedStrings.EreignisId);
            tableEvents.Columns.Add("Severity");
            tableEvents.Columns.Add(LocalizedStrings.PlanGridView_Anzahl);
            tableEvents.Columns.Add(LocalizedStrings.EventlogDashboardView_Schwere);

            // Typed as int so event IDs and counts are stored as numbers rather than text.
            tableEvents.Columns[0].DataType = typeof(int);
            tableEvents.Columns[2].DataType = typeof(int);

            // Sheet row of the first event-ID line. Its header is imported at zero-based row 3,
            // which is sheet row 4.
            var index = 5;
            // One row per distinct event ID, in ascending order, with its count in the loaded
            // page. The severity comes from the first entry with that ID. For example, ID 10
            // appearing 3 times, first as Warning, gives the row 10, empty, 3, Warning, filled
            // yellow.
            foreach (var events in EventlogList.Select(x => x.EventId).Distinct().OrderBy(x => x)
                .ToList())
            {
                var eventlog = EventlogList.FirstOrDefault(x => x.EventId == events);
                tableEvents.Rows.Add(events, null, EventlogList.Count(x => x.EventId == events), eventlog?.Severity);
                if (eventlog != null)
                {
                    worksheet2.Range["A" + index + ":D" + index].FillColor = ColorFromSeverity(eventlog.Severity);
                }
                index++;
            }

            // DateTable for amount count
            var dataTableAmounts = new DataTable("Amounts");
            // Two untyped columns; the second is then typed as int so the amounts are numeric.
            dataTableAmounts.Columns.Add();
            dataTableAmounts.Columns.Add();

            dataTableAmounts.Columns[1].DataType = typeof(int);

            // Tracks the sheet row of each severity line so its cells get that severity's fill
            // color.
            var counter = 6;
            foreach (var severityCategory in SeverityCategories.ToList())
            {
                dataTableAmounts.Rows.Add(severityCategory.Severity, severityCategory.Amount);
                worksheet2.Range["F" + (counter) + ":G" + (counter)].FillColor = ColorFromSeverity(severityCategory.Severity);
                counter++;
            }

            // The closing line reuses the "Total" period text as its label, with TotalLogs as the
            // amount.
            dataTableAmounts.Rows.Add(LocalizedStrings.EventlogDashboardViewModel_Initialize_Gesamt, TotalLogs);

            worksheet2.Import(tableHead, false, 0, 0);
            worksheet2.Import(tableEvents, true, 3, 0);
            worksheet2.Import(dataTableAmounts, false, 5, 6);

            // Reads the current mandator's logo bytes from the service.
            var logo = await IoC.Get<Contracts.Bradefen.IMandatoryService>().GetLogoFromCurrentMandator();

            System.Drawing.Bitmap bitmap = null;

            using (MemoryStream ms = new MemoryStream(logo.Data))
            {
                using (var image = System.Drawing.Image.FromStream(ms))
                {
                    // GDI+ needs the source stream for as long as an image from FromStream lives.
                    // Copying into a new Bitmap lets both usings dispose the stream and the image.
                    bitmap = new System.Drawing.Bitmap(image);
                }
            }

            // Places the same bitmap at J1 on each sheet, to the right of the nine header columns.
            worksheet.Pictures.AddPicture(bitmap, worksheet.Range["J1"]);
            worksheet2.Pictures.AddPicture(bitmap, worksheet2.Range["J1"]);

            worksheet2.Range["G5:H5"].Font.Bold = true;
            worksheet2.Cells["A4:D4"].Font.Bold = true;

            // Makes the first sheet active so the file opens on it.
            workbook.Worksheets.ActiveWorksheet = workbook.Worksheets[0];

            // Writes xlsx to the chosen path. Errors while saving are not caught in this method.
            workbook.SaveDocument(saveFileDialog.FileName, DocumentFormat.Xlsx);
        }

        /// <summary>
        /// Moves one page forward and reloads. The command's CanNext predicate is what keeps this
        /// within PageCount.
        /// </summary>
        public void Next()
        {
            CurrentPage++;
            // Forget runs the load as fire-and-forget. LoadEvents shows a failed load itself.
            LoadEvents().Forget();
        }


        /// <summary>
        /// Moves one page back and reloads, guarded by CanPrevious.
        /// </summary>
        public void Previous()
        {
            CurrentPage--;
            LoadEvents().Forget();
        }

        /// <summary>
        /// For example, page 2 of 3 gives true and page 3 of 3 gives false. Before the first load
        /// PageCount is 0, so this is false.
        /// </summary>
        public bool CanNext()
        {
            return CurrentPage < PageCount;
        }

        /// <summary>
        /// True from page 2 on, so the index never drops below 1.
        /// </summary>
        public bool CanPrevious()
        {
            return CurrentPage > 1;
        }

        /// <summary>
        /// Returns System.Drawing colors for spreadsheet cell fills. They are separate from the WPF
        /// color strings used on the dashboard charts. Any severity not listed gets white.
        /// </summary>
        private Color ColorFromSeverity(Bradefen.Interfaces.Events.AssetManagementEventSeverityType severity)
        {
            switch (severity)
            {
                case Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Critical:
                    return Color.OrangeRed;

                case Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Error:
                    return Color.Orange;

                case Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Warning:
                    return Color.Yellow;

                case Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Notice:
                    return Color.LightBlue;

                case Bradefen.Interfaces.Events.AssetManagementEventSeverityType.Informational:
                    return Color.LightGreen;

                default:
                    return Color.White;
            }
        }

        #endregion METHODS

        #region PROPERTIES

        /// <summary>
        /// Creates a new BitmapImage on every read.
        /// </summary>
        public BitmapImage CalendarIcon => new BitmapImage(ResourceLinks.Calendar);

        /// <summary>
        /// Set after the first successful page load; it raises no change event.
        /// </summary>
        public bool HasLoadedEvents { get; set; }

        /// <summary>
        /// Total for Critical.
        /// </summary>
        public int Severity3Amount
        {
            get
            {
                return _severity3Amount;
            }

            set
            {
                if (value == _severity3Amount) return;

                _severity3Amount = value;

                NotifyOfPropertyChange(() => Severity3Amount);
            }
        }

        public ICommand ExcelExportCommand { get; set; }

        public ICommand PreviousCommand { get; set; }
        public ICommand NextCommand { get; set; }

        public bool IsDataInitialized { get; set; }

        public List<int> EntriesPerPageList
        {
            get { return _entriesPerPageList; }
            set
            {
                if (value == _entriesPerPageList) return;

                _entriesPerPageList = value;
                NotifyOfPropertyChange(() => EntriesPerPageList);
            }
        }

        /// <summary>
        /// A new page size sends the view back to page 1 and reloads. For example, switching from
        /// 150 to 500 on page 3 loads page 1 with 500 entries.
        /// </summary>
        public int EntriesPerPage
        {
            get
            {
                return _entriesPerPage;
            }

            set
            {
                if (value == _entriesPerPage) return;

                _entriesPerPage = value;

                NotifyOfPropertyChange(() => EntriesPerPage);

                CurrentPage = 1;
                LoadEvents().Forget();
            }
        }

        /// <summary>
        /// Also notifies CurrentPageText, which depends on this value. It loads nothing itself;
        /// Next, Previous and the other setters start the load.
        /// </summary>
        public int CurrentPage
        {
            get
            {
                return _currentPage;
            }

            set
            {
                if (value == _currentPage) return;

                _currentPage = value;

                NotifyOfPropertyChange(() => CurrentPage);
                NotifyOfPropertyChange(() => CurrentPageText);
            }
        }

        public int PageCount
        {
            get
            {
                return _pageCount;
            }

            set
            {
                if (value == _pageCount) return;

                _pageCount = value;

                NotifyOfPropertyChange(() => PageCount);
            }
        }

        /// <summary>
        /// Page number, localized connector, page count. For example, page 2 of 5 gives "2" +
        /// connector + "5".
        /// </summary>
        public string CurrentPageText
        {
            get { return CurrentPage.ToString() + LocalizedStrings.EventlogDashboardViewModel_Von + PageCount.ToString(); }
        }

        /// <summary>
        /// Total for Error.
        /// </summary>
        public int Severity4Amount
        {
            get
            {
                return _severity4Amount;
            }

            set
            {
                if (value == _severity4Amount) return;

                _severity4Amount = value;

                NotifyOfPropertyChange(() => Severity4Amount);
            }
        }

        /// <summary>
        /// Total for Warning.
        /// </summary>
        public int Severity5Amount
        {
            get
            {
                return _severity5Amount;
            }

            set
            {
                if (value == _severity5Amount) return;

                _severity5Amount = value;

                NotifyOfPropertyChange(() => Severity5Amount);
            }
        }

        /// <summary>
        /// Total for Notice.
        /// </summary>
        public int Severity6Amount
        {
            get
            {
                return _severity6Amount;
            }

            set
            {
                if (value == _severity6Amount) return;

                _severity6Amount = value;

                NotifyOfPropertyChange(() => Severity6Amount);
            }
        }

        /// <summary>
        /// Total for Informational.
        /// </summary>
        public int Severity7Amount
        {
            get
            {
                return _severity7Amount;
            }

            set
            {
                if (value == _severity7Amount) return;

                _severity7Amount = value;

                NotifyOfPropertyChange(() => Severity7Amount);
            }
        }

        public int TotalLogs
        {
            get
            {
                return _totalLogs;
            }

            set
            {
                if (value == _totalLogs) return;

                _totalLogs = value;

                NotifyOfPropertyChange(() => TotalLogs);
            }
        }

        public string LoadingContent
        {
            get
            {
                return _loadingContent;
            }

            set
            {
                if (value == _loadingContent) return;

                _loadingContent = value;

                NotifyOfPropertyChange(() => LoadingContent);
            }
        }

        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }

            set
            {
                if (value == _isLoading) return;

                _isLoading = value;

                NotifyOfPropertyChange(() => IsLoading);
            }
        }

        /// <summary>
        /// A change starts a reload of the current page. IsLoading is then cleared right after the
        /// load starts.
        /// </summary>
        public bool ApplicationSelected
        {
            get
            {
                return _applicationSelected;
            }

            set
            {
                if (value == _applicationSelected) return;

                _applicationSelected = value;

                LoadEvents().Forget();

                IsLoading = false;

                NotifyOfPropertyChange(() => ApplicationSelected);
            }
        }

        /// <summary>
        /// Same pattern as ApplicationSelected: reload, then clear IsLoading.
        /// </summary>
        public bool SecuritySelected
        {
            get
            {
                return _securitySelected;
            }

            set
            {
                if (value == _securitySelected) return;

                _securitySelected = value;

                LoadEvents().Forget();

                IsLoading = false;

                NotifyOfPropertyChange(() => SecuritySelected);
            }
        }

        /// <summary>
        /// Same pattern: reload, then clear IsLoading.
        /// </summary>
        public bool SystemSelected
        {
            get
            {
                return _systemSelected;
            }

            set
            {
                if (value == _systemSelected) return;

                _systemSelected = value;

                LoadEvents().Forget();

                IsLoading = false;

                NotifyOfPropertyChange(() => SystemSelected);
            }
        }

        /// <summary>
        /// Same pattern: reload, then clear IsLoading.
        /// </summary>
        public bool OtherSelected
        {
            get
            {
                return _otherSelected;
            }

            set
            {
                if (value == _otherSelected) return;

                _otherSelected = value;

                LoadEvents().Forget();

                IsLoading = false;

                NotifyOfPropertyChange(() => OtherSelected);
            }
        }

        /// <summary>
        /// Changing the customer resets to page 1 and then starts the page load and the severity
        /// load without awaiting either. The page reset comes first so the new customer's first
        /// page is requested.
        /// </summary>
        public Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO SelectedCompany
        {
            get
            {
                return _selectedCompany;
            }

            set
            {
                if (Equals(value, _selectedCompany)) return;

                IsLoading = true;

                _selectedCompany = value;

                NotifyOfPropertyChange(() => SelectedCompany);

                CurrentPage = 1;
                LoadEvents().Forget();
                GenerateSeverities().Forget();
            }
        }

        public ObservableCollection<Bradefen.Data.WebServices.Administration.AssetManagement.AssetManagementEventlogDTO> EventlogList
        {
            get
            {
                return _eventlogList;
            }

            set
            {
                if (Equals(value, _eventlogList)) return;

                _eventlogList = value;

                NotifyOfPropertyChange(() => EventlogList);
            }
        }

        /// <summary>
        /// value must not be null, since Equals is called on it. A new period starts both the
        /// severity load and the page load.
        /// </summary>
        public string SelectedDate
        {
            get
            {
                return _selectedDate;
            }

            set
            {
                if (value.Equals(_selectedDate)) return;

                _selectedDate = value;

                GenerateSeverities().Forget();
                LoadEvents().Forget();

                IsLoading = false;
                NotifyOfPropertyChange(() => SelectedDate);
            }
        }

        public ObservableCollection<string> AvailableDates
        {
            get
            {
                return _availableDates;
            }

            set
            {
                if (Equals(value, _availableDates)) return;

                _availableDates = value;

                NotifyOfPropertyChange(() => AvailableDates);
            }
        }

        public ObservableCollection<EventlogDashboardGridSeverities> PieChartSeverityCategories
        {
            get
            {
                return _pieChartSeverityCategories;
            }

            set
            {
                if (Equals(value, _pieChartSeverityCategories)) return;

                _pieChartSeverityCategories = value;

                NotifyOfPropertyChange(() => PieChartSeverityCategories);
            }
        }

        /// <summary>
        /// Assigning through this property starts LoadEvents only while no page has loaded yet.
        /// GenerateSeverities writes the field directly and does not take this path.
        /// </summary>
        public ObservableCollection<EventlogDashboardGridSeverities> SeverityCategories
        {
            get
            {
                return _severityCategories;
            }

            set
            {
                if (Equals(value, _severityCategories)) return;

                _severityCategories = value;

                NotifyOfPropertyChange(() => SeverityCategories);

                if (!HasLoadedEvents)
                {
                    LoadEvents().Forget();
                    IsLoading = false;
                }
            }
        }

        /// <summary>
        /// This and the next four properties hold the hourly series for the chart. Each is replaced
        /// as a whole by GenerateTimeChart.
        /// </summary>
        public ObservableCollection<EventlogDashboardChartItem> EventlogTimeDataCritical
        {
            get
            {
                return _eventlogTimeDataCritical;
            }

            set
            {
                if (Equals(value, _eventlogTimeDataCritical)) return;

                _eventlogTimeDataCritical = value;

                NotifyOfPropertyChange(() => EventlogTimeDataCritical);
            }
        }

        public ObservableCollection<EventlogDashboardChartItem> EventlogTimeDataError
        {
            get
            {
                return _eventlogTimeDataError;
            }

            set
            {
                if (Equals(value, _eventlogTimeDataError)) return;

                _eventlogTimeDataError = value;

                NotifyOfPropertyChange(() => EventlogTimeDataError);
            }
        }

        public ObservableCollection<EventlogDashboardChartItem> EventlogTimeDataWarning
        {
            get
            {
                return _eventlogTimeDataWarning;
            }

            set
            {
                if (Equals(value, _eventlogTimeDataWarning)) return;

                _eventlogTimeDataWarning = value;

                NotifyOfPropertyChange(() => EventlogTimeDataWarning);
            }
        }

        public ObservableCollection<EventlogDashboardChartItem> EventlogTimeDataNotice
        {
            get
            {
                return _eventlogTimeDataNotice;
            }

            set
            {
                if (Equals(value, _eventlogTimeDataNotice)) return;

                _eventlogTimeDataNotice = value;

                NotifyOfPropertyChange(() => EventlogTimeDataNotice);
            }
        }

        public ObservableCollection<EventlogDashboardChartItem> EventlogTimeDataInformational
        {
            get
            {
                return _eventlogTimeDataInformational;
            }

            set
            {
                if (Equals(value, _eventlogTimeDataInformational)) return;

                _eventlogTimeDataInformational = value;

                NotifyOfPropertyChange(() => EventlogTimeDataInformational);
            }
        }

        public PieSeries2D PieChart { get; set; }
        #endregion PROPERTIES
    }
}
