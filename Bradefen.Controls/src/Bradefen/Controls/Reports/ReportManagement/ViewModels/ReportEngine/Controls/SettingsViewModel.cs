/*
 * Drives the report settings panel. Selecting a tree item first asks whether to save pending
 * print-setting or default-report edits of the previous report, then hands the new item to the tab
 * view models and sets which tabs are visible. Saving default flags sends the group's fax, mail
 * and print default report IDs to the connector; after that call it updates the local group and
 * clears conflicting flags on sibling reports. cmdDelete removes a report's print setting on the
 * server after a confirmation prompt. PrintOptionsViewModel.SelectedReport stays on the previous
 * report until the setter has run the check, which lets the check target the report being left.
 */
namespace Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Bradefen.Controls.Reports.ReportManagement.Interfaces;
    using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Controls.PrintSettingTabControls;
    using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
    using TaldaLia.Bradefen.WebServices.Entities.ReportEngine;
    using Bradefen.Data.Webservices.ReportEngine;
    using DevExpress.Mvvm;
    using Bradefen.Controls.Resources;
    using Bradefen.Data;
    using Bradefen.Controls.Interfaces;

    public class SettingsViewModel : BaseReportViewModel
    {
        /// <summary>
        /// The current tree node; its setter feeds all the tab view models.
        /// </summary>
        private TreeItemViewModel _selectedItem;

        // Visibility
        private bool _isPdfExportVisible;
        private bool _isPrintOptionsVisible;
        private bool _isDuplicateBinsettingsVisible;
        private bool _isTransferSettingsVisible;
        private bool _isPortalSettingsVisible;

        /// <summary>
        /// Handed to each report on selection through AssignUserList.
        /// </summary>
        private List<ReportViewModel.IntStringList> _userList;

        #region Properties

        public ICommand cmdDelete { get; }

        public TreeItemViewModel SelectedItem
        {
            get { return this._selectedItem; }
            set
            {
                // Cleared on every assignment, so a flag set by a failed save reflects only the
                // latest selection change.
                this.NotChangeSelected = false;

                // Selecting the same node again neither prompts nor resets anything.
                if (value == this._selectedItem)
                {
                    return;
                }

                // Runs before the tab view models are repointed, so it still sees the report being
                // left. It is async void and not awaited, so the rest of the setter goes on once
                // the check reaches its first await, for example while defaults are being saved.
                this.CheckSelectedPrintsettings();

                this._selectedItem = value;
                // The as casts give null for the other kind of node, so the PDF tab gets null for
                // reports and the report tabs get null for groups.
                this.PdfExportViewModel.SelectedGroup = this._selectedItem as GroupViewModel;

                if (this._selectedItem is ReportViewModel report)
                {
                    report.AssignUserList(this._userList);
                }

                this.PrintOptionsViewModel.SelectedReport = this._selectedItem as ReportViewModel;
                this.DuplicateBinsettingsViewModel.SelectedReport = this._selectedItem as ReportViewModel;

                // Portal settings appear only for non-group nodes, and only when the current
                // user's app rights include the entry with that I3D. .Result waits synchronously
                // for the rights call.
                this.IsPortalSettingsVisible = !this.SelectedItem.IsGroup && _connector.CurrentUserAppRights().Result
                            .Any(f => f.I3D == 20800040);
                // PDF export applies only to groups without subgroups, that is, groups whose
                // Groups list is empty.
                this.IsPdfExportVisible = this.SelectedItem.IsGroup && ((GroupViewModel)this.SelectedItem).Groups.Count == 0;
                this.IsPrintOptionsVisible = this.SelectedItem.IsReport;
                this.IsDuplicateBinsettingsVisible = this.SelectedItem.IsReport;

                // Starts the new report with Changed cleared, so merely selecting it won't trigger
                // the save prompt when it is left.
                if (this.PrintOptionsViewModel.PrintSettings != null)
                {
                    this.PrintOptionsViewModel.PrintSettings.Changed = false;
                }
            }
        }

        public bool IsPortalSettingsVisible
        {
            get => this._isPortalSettingsVisible;
            set => this.SetProperty(ref this._isPortalSettingsVisible, value, () => this.IsPortalSettingsVisible);
        }

        public bool IsPdfExportVisible
        {
            get { return this._isPdfExportVisible; }
            set { this.SetProperty(ref this._isPdfExportVisible, value, () => this.IsPdfExportVisible); }
        }

        public bool IsPrintOptionsVisible
        {
            get { return this._isPrintOptionsVisible; }
            set { this.SetProperty(ref this._isPrintOptionsVisible, value, () => this.IsPrintOptionsVisible); }
        }

        public bool IsDuplicateBinsettingsVisible
        {
            get { return this._isDuplicateBinsettingsVisible; }
            set { this.SetProperty(ref this._isDuplicateBinsettingsVisible, value, () => this.IsDuplicateBinsettingsVisible); }
        }

        public bool IsTransferSettingsVisible
        {
            get { return this._isTransferSettingsVisible; }
            set { this.SetProperty(ref this._isTransferSettingsVisible, value, () => this.IsTransferSettingsVisible); }
        }

        public DuplicateBinsettingsViewModel DuplicateBinsettingsViewModel { get; set; }

        public SettingsTransferViewModel SettingsTransferViewModel { get; set; }

        public PdfExportViewModel PdfExportViewModel { get; set; }

        public PrintOptionsViewModel PrintOptionsViewModel { get; set; }

        public ReportPortalViewModel ReportPortalViewModel { get; set; }

        /// <summary>
        /// Set by CheckSelectedPrintsettings when saving the print settings fails, for the view to
        /// read.
        /// </summary>
        public bool NotChangeSelected { get; set; }

        #endregion

        #region Constructor

        public SettingsViewModel(IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs) : base(connector, connectorDialogs)
        {
            this.DuplicateBinsettingsViewModel = new DuplicateBinsettingsViewModel();
            this.SettingsTransferViewModel = new SettingsTransferViewModel(this._connector, this._connectorDialogs);
            this.PdfExportViewModel = new PdfExportViewModel();
            this.PrintOptionsViewModel = new PrintOptionsViewModel();
            // The portal view model receives this instance as its owner.
            this.ReportPortalViewModel = new ReportPortalViewModel(this);

            // Transfer settings are visible from the start; the other tabs depend on the selected
            // node.
            this.IsTransferSettingsVisible = true;

            // No can-execute check is given, so the command is always enabled.
            this.cmdDelete = new DelegateCommand(this.DeletePrintSettingAsync);

            this._userList = new List<ReportViewModel.IntStringList>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Prompts once with Save and Discard buttons when either the print settings or the
        /// default-report flags of the report in PrintOptionsViewModel have changed. The single
        /// answer applies to both.
        /// </summary>
        public async void CheckSelectedPrintsettings()
        {
            string message = string.Format(LocalizedStrings.SettingsViewModel_CheckSelectedPrintsettings_DieDruckerprofileinstellungenWurdenGeändert0MöchtenSieDieÄnderungenSpeichern, Environment.NewLine);
            string caption = LocalizedStrings.SettingsViewModel_CheckSelectedPrintsettings_Druckerprofileinstellungen;

            if ((this.PrintOptionsViewModel.PrintSettings != null && this.PrintOptionsViewModel.PrintSettings.Changed) || (this.PrintOptionsViewModel.SelectedReport != null && this.PrintOptionsViewModel.SelectedReport.DefaultChanged) )
            {
                int decide = this._connectorDialogs.ShowMessageBox(caption, message, LocalizedStrings.SettingsViewModel_CheckSelectedPrintsettings_Speichern, LocalizedStrings.SettingsViewModel_CheckSelectedPrintsettings_Verwerfen);

                // The prompt can come from DefaultChanged alone, with no PrintSettings set.
                if (this.PrintOptionsViewModel.PrintSettings != null && this.PrintOptionsViewModel.PrintSettings.Changed)
                {
                    // Button index 0 is Save; any other result discards.
                    if (decide == 0)
                    {
                        if (!this.PrintOptionsViewModel.PrintSettings.Save())
                        {
                            // A failed save stops here, leaves DefaultChanged untouched and
                            // signals the failure through NotChangeSelected.
                            this.NotChangeSelected = true;
                            return;
                        }
                    }
                    else
                    {
                        this.PrintOptionsViewModel.PrintSettings.Cancel();
                    }
                }

                var selectedReport = this.PrintOptionsViewModel.SelectedReport;
                if (selectedReport.DefaultChanged)
                {
                    if (decide == 0)
                    {

                        // Awaited, so DefaultChanged is cleared below only after the server call
                        // and the local updates have finished or failed.
                        await this.SetReportgroupDefaults(this.PrintOptionsViewModel);
                    }
                    else
                    {
                        // SelectedItem is still the node being left at this point, so the stored
                        // defaults of its parent group are the ones restored.
                        this.PrintOptionsViewModel.SelectedReport.SetOrigDefault(this.SelectedItem.ParentGroup.ReportGroup);
                        this.PrintOptionsViewModel.SelectedReport.ParentGroup.UpdateImages();
                    }

                    // Cleared whether the defaults were saved or discarded, and also when the save
                    // failed.
                    selectedReport.DefaultChanged = false;
                }
            }
        }

        /// <summary>
        /// Sends the group's fax, mail and print default report IDs. For each kind it uses the
        /// selected report's ID if that report is flagged, otherwise the group's current default,
        /// or null if there is none. For example, report 7 flagged only for mail, in a group whose
        /// fax default is 3 and which has no print default, sends Fax 3, Mail 7, Print null.
        /// </summary>
        public async Task SetReportgroupDefaults(PrintOptionsViewModel printOptionsViewModel)
        {
            if(!PrintOptionsViewModel.SelectedReport.DefaultChanged)
            {
                return;
            }

            var defReports = new ReportDefaultToGroupDTO();
            defReports.GroupI3D = this.SelectedItem.ParentGroup.ReportGroup.I3D;

            if (printOptionsViewModel.SelectedReport.IsDefaultFax)
                defReports.FaxReportI3D = printOptionsViewModel.SelectedReport.ReportData.I3D;
            else
                defReports.FaxReportI3D =this.SelectedItem.ParentGroup.ReportGroup.DefaultFaxReport?.I3D;

            if (printOptionsViewModel.SelectedReport.IsDefaultMail)
                defReports.MailReportI3D = printOptionsViewModel.SelectedReport.ReportData.I3D;
            else
                defReports.MailReportI3D = this.SelectedItem.ParentGroup.ReportGroup.DefaultMailReport?.I3D;

            if (printOptionsViewModel.SelectedReport.IsDefaultPrint)
                defReports.PrintReportI3D = printOptionsViewModel.SelectedReport.ReportData.I3D;
            else
                defReports.PrintReportI3D =this.SelectedItem.ParentGroup.ReportGroup.DefaultPrintReport?.I3D;

            // Captured before the await, so the updates below use this call's report and group
            // even if the selection moves in the meantime.
            var selectedReport = printOptionsViewModel.SelectedReport;
            var parentGroup = this.SelectedItem.ParentGroup;
            var result = await _connector.SaveDefaultReportsToGroup(defReports);
            // Only Failed aborts, and the local state is then left unchanged.
            if (result.Status == Bradefen.Interfaces.BL.ResultStatus.Failed)
            {
                this._connectorDialogs.ShowMessageBox(LocalizedStrings.SettingsViewModel_SetReportgroupDefaults_StandardwerteFürReportsFestlegen, result.Message, LocalizedStrings.SettingsTransferViewModel_CopyPrinterSettingAsync_Ok);
                return;
            }

                // Mirrors the saved defaults into the local group. When the ID differs, it creates
                // a new DTO that carries only the I3D.
                if (selectedReport.IsDefaultFax)
                {
                    if (parentGroup.ReportGroup.DefaultFaxReport?.I3D != selectedReport.ReportData.I3D)
                    {
                        parentGroup.ReportGroup.DefaultFaxReport = new ReportDataDTO() { I3D = selectedReport.ReportData.I3D };
                    }
                }

                if (selectedReport.IsDefaultMail)
                {
                    if (parentGroup.ReportGroup.DefaultMailReport?.I3D != selectedReport.ReportData.I3D)
                    {
                        parentGroup.ReportGroup.DefaultMailReport = new ReportDataDTO() { I3D = selectedReport.ReportData.I3D };
                    }
                }

                if (selectedReport.IsDefaultPrint)
                {
                    if (parentGroup.ReportGroup.DefaultPrintReport?.I3D != selectedReport.ReportData.I3D)
                    {
                        parentGroup.ReportGroup.DefaultPrintReport = new ReportDataDTO() { I3D = selectedReport.ReportData.I3D };
                    }
                }

            // Clears a flag on any other report in the group that no longer matches the group's
            // default for that kind. Flags are only removed here, never set.
            foreach (var child in parentGroup.Children)
            {
                if (child.IsReport && child.GetReportData().I3D != selectedReport.ReportData.I3D)
                {
                    if (((ReportViewModel)child).IsDefaultFax)
                    {
                        if (parentGroup.ReportGroup.DefaultFaxReport?.I3D != child.GetReportData().I3D)
                        {
                            ((ReportViewModel)child).IsDefaultFax = false;
                        }
                    }
                    if (((ReportViewModel)child).IsDefaultMail)
                    {
                        if (parentGroup.ReportGroup.DefaultMailReport?.I3D != child.GetReportData().I3D)
                        {
                            ((ReportViewModel)child).IsDefaultMail = false;
                        }
                    }
                    if (((ReportViewModel)child).IsDefaultPrint)
                    {
                        if (parentGroup.ReportGroup.DefaultPrintReport?.I3D != child.GetReportData().I3D)
                        {
                            ((ReportViewModel)child).IsDefaultPrint = false;
                        }
                    }
                }
                
            }

            selectedReport.DefaultChanged = false;
        }

        /// <summary>
        /// Asks for confirmation, then deletes the selected report's print setting on the server
        /// and removes it locally on success.
        /// </summary>
        private async void DeletePrintSettingAsync()
        {
            string postmod = string.Empty;

            // A positive ID on UserToPrintSetting adds a word before the setting's Value in the
            // prompt.
            if (this.PrintOptionsViewModel.SelectedReport.UserToPrintSetting.ID > 0)
            {
                postmod = "benutzer ";
            }

            // Index 1 is the cancel button, so any other result proceeds.
            if (this._connectorDialogs.ShowMessageBox(
                LocalizedStrings.SettingsViewModel_CheckSelectedPrintsettings_Druckerprofileinstellungen,
                $"Sollen die Druckerprofileinstellungen für Report {Environment.NewLine}{this.PrintOptionsViewModel.SelectedReport.Name}{Environment.NewLine}für {postmod} {this.PrintOptionsViewModel.SelectedReport.UserToPrintSetting.Value}'  entfernt werden?",
                LocalizedStrings.Ja, LocalizedStrings.Abbrechen) == 1)
            {
                return;
            }

            // Deletes by the single ReportDataSetting I3D, passed in a one-element list.
            var result = await _connector.DeletePrintSettings(0, 0, new List<int>() { this.PrintOptionsViewModel.SelectedReport.PrintSettings.ReportDataSetting.I3D });
            // Only Success updates the local report; any other status shows the server message.
            if (result.Status == Bradefen.Interfaces.BL.ResultStatus.Success)
            {
                this.PrintOptionsViewModel.SelectedReport.PrintSettingRemove();
            }
            else
            {
                this._connectorDialogs.ShowMessageBox(LocalizedStrings.SettingsViewModel_CheckSelectedPrintsettings_Druckerprofileinstellungen, string.Format(LocalizedStrings.DruckereinstellungenKönntenNichtEntferntWerden01, Environment.NewLine, result.Message), MessageBoxButton.OK);
            }
        }
        #endregion
    }
}
