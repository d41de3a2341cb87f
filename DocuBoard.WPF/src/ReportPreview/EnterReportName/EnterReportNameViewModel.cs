/*
 * Dialog view model that collects a PDF file name. It starts from a supplied default, and
 * OkCommand closes it with a true result only when the name is not blank, appending ".pdf" first.
 * After the dialog returns true, callers read either ReportName, which has the extension, or
 * ReportNameWithoutExtension.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using System;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.ReportPreview.EnterReportName
{
    public class EnterReportNameViewModel : Screen
    {

        public EnterReportNameViewModel(string defaultName)
        {
            DisplayName = LocalizedStrings.EnterReportNameViewModel_EnterReportNameViewModel_ReportName;
            ReportName = defaultName;

            OkCommand = new DelegateCommand(Close, CanOk);

        }

        private bool CanOk()
        {
            if (string.IsNullOrWhiteSpace(ReportName))
                return false;
            return true;
        }

        private void Close()
        {
            // This is checked again here so that a direct call with a blank name leaves the dialog
            // open.
            if (!CanOk())
                return;
            // The check ignores case, so "Q3" becomes "Q3.pdf" while "Q3.PDF" stays as it is.
            if (!ReportName.ToLower().EndsWith(".pdf"))
                ReportName += ".pdf";

            TryCloseAsync(true);
        }

        public string ReportName { get; set; }

        /// <summary>
        /// Name without .pdf Extension
        /// </summary>
        public string ReportNameWithoutExtension
        {
            get
            {
                var reportName = ReportName;
                // The last four characters are cut off, so "Q3.PDF" yields "Q3"; a name without
                // the extension is returned unchanged.
                if (reportName.ToLower().EndsWith(".pdf"))
                    reportName = reportName.Substring(0, reportName.Length - 4);
                return reportName;
            }
        }
        public ICommand OkCommand { get; private set; }
    }
}
