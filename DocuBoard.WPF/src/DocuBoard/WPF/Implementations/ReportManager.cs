/*
 * Builds and shows documentation reports for a customer or a checklist. The entry points that take
 * a customer preview or a checklist first resolve the customer through a one-entry account search.
 * Every dialog path then fetches all report groups, links the ones under the documentation group
 * into a tree, loads each group's reports in parallel, and opens a selection dialog. Each
 * confirmed selection generates the report through a fresh preview view model and shows it in its
 * own dialog. This repeats until the selection dialog is not confirmed or generation reports an
 * error. CreateReport skips the dialogs and returns the generated stream.
 */
namespace DocuBoard.WPF.Implementations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;
    using Abstractions;
    using Caliburn.Micro;
    using Bradefen.Data.WebServices.Accounts;
    using Bradefen.Host.RestRequests;
    using DocuBoard.Common.Helper;
    using Contracts.Bradefen;
    using DataObjects.Entities;
    using DataObjects.Entities.Reports;
    using Extensions;
    using global::Bradefen.Data.Webservices.ReportEngine;
    using global::Bradefen.Interfaces.Accounts;
    using Helpers;
    using Logging;
    using Resources;
    using Zenvirix.MVVM.Util.Interfaces;
    using TaldaLia.Bradefen.WebServices.Entities;
    using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
    using Views.ReportPreview;
    using Views.ReportSelection;

    public class ReportManager : IReportManager
    {
        private readonly ICustomerService _customerService;
        private readonly IMessageManager _messageManager;
        private readonly IReportService _reportService;
        private readonly IWindowManager _windowManager;

        public ReportManager(IReportService reportService, IWindowManager windowManager, IMessageManager messageManager, ICustomerService customerService)
        {
            _reportService = reportService;
            _windowManager = windowManager;
            _messageManager = messageManager;
            _customerService = customerService;
        }

        public async Task CreateAndShowReport(
            Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO customer,
            Action<DocumentationReportParameters> parameterAction = null,
            ReportGroupFilter reportGroupFilter = ReportGroupFilter.All)
        {
            #region Kunde über DTO holen
            // Looks up the account for the preview's I3D, asking for a single entry on the first
            // page with ForceSearchInOldStructure set.
            var accountDto = await _customerService.SearchAccountsThroughPaging(new SearchAccountsThroughPagingRequest()
            {
                EntriesPerPage = 1,
                Page = 1,
                Filter = new AccountSearchFilter
                {
                    AccountI3DList = new List<int>() { customer.I3D },
                    ForceSearchInOldStructure = true
                }
            });
            // A failed search and an empty result are reported with different messages, and both
            // end the call before any report data is loaded or dialog opened.
            if (accountDto.IsError)
            {
                var message = string.Format(LocalizedStrings.FehlerBeimLadenDesKunden012, customer.Name,
                    Environment.NewLine, accountDto.Message);
                _messageManager.Show(message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }
            if (!accountDto.Data.Result.Any())
            {
                var message = LocalizedStrings.KundeKonnteÜberDieSucheNichtGefundenWerden + Environment.NewLine +
                              LocalizedStrings.DasKommtMeistensDaherDassDerKundeKeineStandardAnschriftOderKeinenStandardAnsprechpartnerHat;
                _messageManager.Show(message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }

            // The first hit is cast to CustomerWithOrder and handed to the overload that builds
            // the report tree and runs the dialogs.
            await CreateAndShowReport((CustomerWithOrder)accountDto.Data.Result.First(), parameterAction, reportGroupFilter);
            #endregion
        }

        public async Task<Result<System.IO.MemoryStream>> CreateReport(
            int reportI3D,
            string reportName,
            int customerI3D,
            Action<DocumentationReportParameters> parameterAction = null)
        {
            // A new preview view model is resolved on every call, and InitializeReportAsync gets
            // no customer object here, only the I3D inside the parameters. The caller receives the
            // Result as is, errors included, and no message box is shown.
            var previewViewModel = IoC.Get<PdfPreviewViewModel>();
            var parameter = new Contracts.Bradefen.DocumentationReportParameters(customerI3D);
            // The optional action runs after the parameters are built from customerI3D, so it can
            // add or overwrite any value before generation.
            parameterAction?.Invoke(parameter);
            var ret = await previewViewModel.InitializeReportAsync(reportI3D, 
                                                         reportName, parameter, null);
            return ret;
        }

        /// <summary>
        /// Recursively links groups under root and returns a flat list of root followed by all its
        /// descendants in depth-first pre-order. Children are found by matching ParentGroup.I3D
        /// against root.I3D, and each child's ParentGroup is replaced by the root instance, so the
        /// tree and the returned list share the same objects. Groups without a parent never match.
        /// Example: root A, with B and C under A and D under B, returns A, B, D, C.
        /// </summary>
        private List<BradefenReportGroup> CreateReportGroupTree(
            List<BradefenReportGroup> allReportGroups,
            BradefenReportGroup root)
        {
            var actual = new List<BradefenReportGroup> { root };

            // set group tree, all groups with a root group parent are
            // children of the root group
            var rootSubGroups = allReportGroups.Where(x => x.ParentGroup?.I3D != null 
                                                           && x.ParentGroup.I3D == root.I3D).ToList();
            rootSubGroups.ForEach(x => x.ParentGroup = root);
            // Groups is replaced rather than appended to, so every build starts the root's
            // children from scratch.
            root.Groups = new List<BradefenReportGroup>();
            root.Groups.AddRange(rootSubGroups);

            foreach (var group in rootSubGroups)
            {
                actual.AddRange(CreateReportGroupTree(allReportGroups, group));

            }

            return actual;
        }


        /// <summary>
        /// Starts one thread-pool task per group immediately and returns the tasks unawaited, so
        /// the caller must await all of them before reading any group's Reports. Each task writes
        /// only to its own group, and a null Data becomes an empty list, so Reports is never null
        /// after filling.
        /// </summary>
        private List<Task> FillAllReports(List<BradefenReportGroup> groups)
        {
            var tasks = new List<Task>();
            foreach (var reportGroup in groups)
            {
                tasks.Add(Task.Run(async () =>
                {
                    var groupReports = await _reportService.GetReportsFromGroupV2(reportGroup.Guid);
                    reportGroup.Reports = groupReports.Data ?? new List<ReportInfoV2DTO>();
                })
                );
            }
            return tasks;
        }

        /// <summary>
        /// Shows the selection dialog for a known customer and reopens it after each preview, so
        /// several reports can be viewed in one call.
        /// </summary>
        public async Task CreateAndShowReport(
            CustomerWithOrder customer,
            Action<DocumentationReportParameters> parameterAction = null,
            ReportGroupFilter reportGroupFilter = ReportGroupFilter.All)
        {

            #region Baumstruktur der Reports für den UI holen
            // All report groups are loaded in one call, and a failure ends the method before any
            // dialog is shown.
            var getReportGroupResult = await _reportService.GetReportGroupsComplete();
            if (getReportGroupResult.IsError)
            {
                var message = LocalizedStrings.FehlerBeimErstellenDesReports + Environment.NewLine +
                              getReportGroupResult.Message;
                _messageManager.Show(message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }

            // The documentation root is a separate wrapper around the group whose Guid matches
            // DocumentationGroupGuid, and only groups below it enter the tree. The wrapped copy of
            // that same group inside the full list stays out of the tree.
            var documentationRoot = new BradefenReportGroup(getReportGroupResult.Data.FirstOrDefault(x => x.Guid == BL.Bradefen.ReportService.DocumentationGroupGuid));
            var reportGroups = CreateReportGroupTree(getReportGroupResult.Data.Select(x => new BradefenReportGroup(x)).ToList(), documentationRoot);

            // Awaiting every fill here means the tree handed to the selection view model already
            // carries each group's reports.
            await Task.WhenAll(FillAllReports(reportGroups));
            #endregion

            #region ViewModel anzeigen
            var viewModel = IoC.Get<ReportSelectionViewModel>();
            viewModel.Initialize(documentationRoot, reportGroupFilter);

            // ShowDialogAsync yields a nullable bool, and null is treated like false, which ends
            // the loop and the method.
            while (await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight) ?? false)
            {
                // Parameters and the preview view model are created anew in each pass, and
                // parameterAction runs again every time.
                var parameter = new Contracts.Bradefen.DocumentationReportParameters(customer.Customer.I3D);

                parameterAction?.Invoke(parameter);

                var previewViewModel = IoC.Get<PdfPreviewViewModel>();

                // The selected item's Report supplies the I3D and name used for generation.
                var report = (ReportTreeViewItem)viewModel.SelectedReport;
                try
                {
                    // The loading window and wait cursor cover generation only. The using block is
                    // left before the preview dialog opens, so the loading window is disposed by
                    // then.
                    using (LoadingWindow.Show(LocalizedStrings.ReportManager_CreateAndShowReport_GeneriereReport))
                    {
                        var result = await CursorHelper.OverrideCursorAsync(Cursors.Wait,
                            () => previewViewModel.InitializeReportAsync(report.Report.I3D,
                                report.Report.Name, parameter, customer));

                        if (result.IsError)
                        {
                            var message = LocalizedStrings.FehlerBeimErstellenDesReports + Environment.NewLine +
                                          result.Message;
                            _messageManager.Show(message, LocalizedStrings.MonApplicationCheckEditView_Fehler,
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);

                            // A generation error breaks out of the while loop, so the selection
                            // dialog is not shown again and the method returns.
                            break;
                        }
                    }

                    await _windowManager.ShowDialogAsync(previewViewModel);
                }
                catch (Exception ex)
                {
                    // An exception is logged and shown, but the loop continues, so the selection
                    // dialog reopens.
                    DocuBoardLogging.DocuBoardUiLogger.Error(
                        $"Fehler beim Anzeigen des Reports", ex);
                    var message = LocalizedStrings.BeimAnzeigenDesReportsIstEinFehlerAufgetreten +
                                  Environment.NewLine + ex.Message;

                    _messageManager.Show(message, LocalizedStrings.MonApplicationCheckEditView_Fehler,
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            #endregion
        }



        /// <summary>
        /// Follows the same flow as the customer overload, except that the customer comes from the
        /// checklist's CustomerI3D, every report gets the checklist's I3D, and the group filter is
        /// fixed to All.
        /// </summary>
        public async Task CreateAndShowReport(RBChecklistDTO checklist,
                                              Action<DocumentationReportParameters> parameterAction = null)
        {
            // A null CustomerI3D is searched as I3D 0.
            var accountDto = await _customerService.SearchAccountsThroughPaging(new SearchAccountsThroughPagingRequest()
            {
                EntriesPerPage = 1,
                Page = 1,
                Filter = new AccountSearchFilter
                {
                    AccountI3DList = new List<int>() { checklist.CustomerI3D.GetValueOrDefault() },
                    ForceSearchInOldStructure = true
                }
            });
            if (accountDto.IsError)
            {
                var message = LocalizedStrings.ReportManager_CreateAndShowReport_FehlerBeimLadenDesKunden + Environment.NewLine +
                    accountDto.Message;
                _messageManager.Show(message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }
            if (!accountDto.Data.Result.Any())
            {
                var message = LocalizedStrings.KundeKonnteÜberDieSucheNichtGefundenWerden + Environment.NewLine +
                              LocalizedStrings.DasKommtMeistensDaherDassDerKundeKeineStandardAnschriftOderKeinenStandardAnsprechpartnerHat;
                _messageManager.Show(message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }

            #region Baumstruktur der Reports für den UI holen
            var getReportGroupResult = await _reportService.GetReportGroupsComplete();
            if (getReportGroupResult.IsError)
            {
                var message = LocalizedStrings.FehlerBeimErstellenDesReports + Environment.NewLine +
                              getReportGroupResult.Message;
                _messageManager.Show(message, LocalizedStrings.MonApplicationCheckEditView_Fehler, MessageBoxButton.OK,
                    MessageBoxImage.Asterisk);
                return;
            }

            var documentationRoot = new BradefenReportGroup(getReportGroupResult.Data.FirstOrDefault(x => x.Guid == BL.Bradefen.ReportService.DocumentationGroupGuid));
            var reportGroups = CreateReportGroupTree(getReportGroupResult.Data.Select(x => new BradefenReportGroup(x)).ToList(), documentationRoot);

            await Task.WhenAll(FillAllReports(reportGroups));
            #endregion

            #region ViewModel anzeigen
            var viewModel = IoC.Get<ReportSelectionViewModel>();
            viewModel.Initialize(documentationRoot, ReportGroupFilter.All);

            while (await _windowManager.ShowDialogAsync(viewModel, null, ResizeMode.NoResize, SizeToContent.WidthAndHeight) ??
                   false)
            {
                // Each pass runs a second search through a service resolved from IoC, filtering
                // AccountOriginI3DList by the first search's hit; the earlier Any check ensures
                // that hit exists. The first result of this search becomes the customer passed to
                // generation.
                var customerDto = await IoC.Get<ICustomerService>().SearchAccountsThroughPaging(new SearchAccountsThroughPagingRequest()
                {
                    EntriesPerPage = 1,
                    Page = 1,
                    Filter = new AccountSearchFilter
                    {
                        AccountOriginI3DList = new List<int>() { accountDto.Data?.Result?.FirstOrDefault().I3D ?? 0 }
                    }
                });
                var customer = customerDto.Data;

                // CustomerI3D.Value requires the checklist to have a customer; otherwise it throws
                // InvalidOperationException outside the try block, which leaves the method.
                var parameter = new Contracts.Bradefen.DocumentationReportParameters(checklist.CustomerI3D.Value);

                // ChecklistI3D is set before parameterAction, so the action can still replace it.
                parameter.ChecklistI3D = checklist.I3D;

                parameterAction?.Invoke(parameter);

                var previewViewModel = IoC.Get<PdfPreviewViewModel>();

                var report = (ReportTreeViewItem)viewModel.SelectedReport;
                try
                {
                    using (LoadingWindow.Show(LocalizedStrings.ReportManager_CreateAndShowReport_GeneriereReport))
                    {
                        // When the second search returns nothing, FirstOrDefault yields null and
                        // generation receives a null customer.
                        var result = await CursorHelper.OverrideCursorAsync(Cursors.Wait,
                            () => previewViewModel.InitializeReportAsync(report.Report.I3D,
                                report.Report.Name, parameter, (CustomerWithOrder)customer.Result.FirstOrDefault()));

                        if (result.IsError)
                        {
                            var message = LocalizedStrings.FehlerBeimErstellenDesReports + Environment.NewLine +
                                          result.Message;
                            _messageManager.Show(message, LocalizedStrings.MonApplicationCheckEditView_Fehler,
                                MessageBoxButton.OK, MessageBoxImage.Asterisk);

                            // As in the customer overload, a generation error ends the loop,
                            // whereas an exception below is only reported and the loop continues.
                            break;
                        }
                    }

                    await _windowManager.ShowDialogAsync(previewViewModel);
                }
                catch (Exception ex)
                {
                    DocuBoardLogging.DocuBoardUiLogger.Error(
                        $"Fehler beim Anzeigen des Reports", ex);
                    var message = LocalizedStrings.BeimAnzeigenDesReportsIstEinFehlerAufgetreten +
                                  Environment.NewLine + ex.Message;

                    _messageManager.Show(message, LocalizedStrings.MonApplicationCheckEditView_Fehler,
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            #endregion
        }
    }
}
