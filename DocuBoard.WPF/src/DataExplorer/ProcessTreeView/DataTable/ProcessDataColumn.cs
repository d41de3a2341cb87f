/*
 * A boolean column, defaulting to false, that is tied to one process and named after it, with a
 * numbered suffix after the first attempt.
 */
using System;
using System.Data;

namespace DocuBoard.WPF.Views.DataExplorer.ProcessTreeView.DataTable
{
    public class ProcessDataColumn : DataColumn
    {
        public Process Process { get; private set; }

        public ProcessDataColumn(Process process, int attemptCount)
        {
            Process = process;
            ColumnName = GetColumnName(process, attemptCount);
            DataType = typeof(bool);
            DefaultValue = false;
        }

        private string GetColumnName(Process process, int attemptCount)
        {
            // Attempt 1 gives the bare name; attempt 2 for a process named Scan gives "Scan (2)".
            if (attemptCount == 1)
            {
                return process.Name;
            }

            return String.Format("{0} ({1})", process.Name, attemptCount);
        }
    }
}
