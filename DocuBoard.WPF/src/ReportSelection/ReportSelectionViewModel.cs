/*
 * Dialog view model that shows a report tree under a single root group node and closes with true
 * or false. Initialize builds the root, which loads its direct children with the given filter. The
 * view sets SelectedReport, and CanOk follows it, so Ok is available only while a report is
 * selected.
 */
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities.Reports;
using DocuBoard.WPF.Implementations;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Util;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using System.Linq;
using DevExpress.Mvvm;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.ReportSelection
{
    public sealed class ReportSelectionViewModel : Screen
    {
        private BindableCollection<TreeItemViewModel> _reports;
        private TreeItemViewModel _selectedReport;


        public ReportSelectionViewModel()
        {
            DisplayName = LocalizedStrings.ReportSelectionViewModel_ReportSelectionViewModel_ReportAuswählen;
        }


        public TreeItemViewModel SelectedReport
        {
            get => _selectedReport;
            set
            {
                // Set returns true only on an actual change, and only then is CanOk announced
                // again for the Ok guard.
                if (Set(ref _selectedReport, value))
                    NotifyOfPropertyChange(() => CanOk);
            }
        }
        public BindableCollection<TreeItemViewModel> Reports
        {
            get => _reports;
            set => Set(ref _reports, value);
        }


        public void Initialize(BradefenReportGroup reportGroup, ReportGroupFilter reportGroupFilter = ReportGroupFilter.All)
        {
            Reports = new BindableCollection<TreeItemViewModel>();
            var rootCategory = IoC.Get<ReportGroupTreeItemViewModel>();
            rootCategory.Initialize(reportGroup, reportGroupFilter);
            // The root's LoadData finishes its work synchronously, so its children already exist
            // when the root is expanded and added.
            rootCategory.LoadData().Forget();
            rootCategory.IsExpanded = true;
            Reports.Add(rootCategory);
        }


        public bool CanOk => SelectedReport != null;
        public void Ok()
        {
            this.TryCloseAsync(true);
        }
        public void Cancel()
        {
            this.TryCloseAsync(false);
        }



    }
}
