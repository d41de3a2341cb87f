/*
 * Shows help text from an embedded RTF resource when the view is built, has the view model load or
 * clear the selected task when the grid selection changes, and exports the task grid to an Excel
 * file the user picks. The view model is taken from DataContext and may be absent, so the
 * selection handler checks it first.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Microsoft.Win32;
using System;
using System.IO;
using Bradefen.Core.Extensions;

namespace Bradefen.Controls.TaskManagement
{
    /// <summary>
    /// Interaktionslogik für TaskManagmentView.xaml
    /// </summary>
    public partial class TaskManagmentView : UserControl
    {
        /// <summary>
        /// The as cast yields null when DataContext is unset or of another type.
        /// </summary>
        private TaskManagmentViewModel ViewModel => DataContext as TaskManagmentViewModel;

        public TaskManagmentView()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates RichEditControl.
            LoadHelpInRtfBox();
        }

        private async void GridControl_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            if (ViewModel is not null)
            {
                // Decides from the view model's SelectedTask rather than from the event arguments.
                if (ViewModel.SelectedTask is not null)
                {
                    await ViewModel.LoadSelectedTask();
                }
                else
                {
                    ViewModel.ClearSelectedTask();
                }
            }
        }

        /// <summary>
        /// Loading Help for Taskmanagement in RtfBox
        /// </summary>
        private void LoadHelpInRtfBox()
        {
            // The name must match the embedded resource exactly; otherwise the stream is null and
            // the StreamReader constructor throws, so the view cannot be built.
            using var stream = GetType().Assembly.GetManifestResourceStream("Bradefen.Controls.Resources.TaskManagmentHelp.IntervalleimTaskmanangement.rtf");
            var reader = new StreamReader(stream);
            string rtfString = reader.ReadToEnd();
            RichEditControl.RtfText = rtfString;
        }

        /// <summary>
        /// Export data as Excel file
        /// </summary>
        /// <param name="sender">Object that sent the message.</param>
        /// <param name="e">Parameters of the click event.</param>
        private void btnExportData(object sender, ItemClickEventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel file|*.xlsx";
                saveFileDialog.DefaultExt = "xlsx";
                // ShowDialog returns a nullable bool; cancel or null becomes false, so nothing is
                // exported.
                bool fileChosen = saveFileDialog.ShowDialog().GetValueOrDefault();
                if (fileChosen)
                {
                    TaskView.ExportToXlsx(saveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                // Report export errors, such as a locked file or a folder without write access.
                System.Windows.MessageBox.Show(ex.Message, "Export", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }
    }
}
