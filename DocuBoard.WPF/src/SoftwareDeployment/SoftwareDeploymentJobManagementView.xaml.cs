/*
 * Code-behind for the software deployment job grid: it tracks the view model through DataContext
 * changes, turns a double-click into the view model's edit command, and exports the grid to an
 * .xlsx file picked by the user, then offers to open it. The export path goes: save dialog, write
 * through TableView, check the file exists, ask via the injected message manager, then start the
 * file.
 */
using DocuBoard.DataObjects;
using DocuBoard.DataObjects.Enums;
using DocuBoard.WPF.Resources;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Ribbon;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DocuBoard.WPF.Controls;

namespace DocuBoard.WPF.Views.SoftwareDeployment
{
    /// <summary>
    /// Interaction logic for SoftwareDeploymentJobManagementView.xaml
    /// </summary>
    public partial class SoftwareDeploymentJobManagementView : UserControl
    {
        private SoftwareDeploymentJobManagementViewModel _viewModel;
        private readonly IMessageManager _messageManager;

        public SoftwareDeploymentJobManagementView(IMessageManager messageManager)
        {
            InitializeComponent();
            // The view model is not passed in; it is picked up whenever DataContext is set, and
            // becomes null if the new context is of another type.
            DataContextChanged += (sender, args) =>
                                      {
                                          _viewModel = DataContext as SoftwareDeploymentJobManagementViewModel;
                                      };
            _messageManager = messageManager;
        }

        /// <summary>
        /// Forwards a double-click straight to the view model's edit command with no parameter, so
        /// the command itself decides which row is meant.
        /// </summary>
        private void Control_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            _viewModel.EditConditionalAssignmentCommand.Execute(null);
        }

        private void ExportToExcel(object sender, ItemClickEventArgs e)
        {
            var saveFileDialog = new SaveFileDialog
            {
                DefaultExt = ".xlsx",
                FileName = "Software_Deployment_" + DateTime.Now.ToShortDateString().Replace(@"/", "_").Replace(@"\", "_"),
                Filter = "Excel Documents (*.xlsx)|*.xlsx"
            };
            
            var result = saveFileDialog.ShowDialog();
            // ShowDialog returns a nullable bool, so a cancelled or closed dialog (false or null)
            // both end the export here.
            if (result != true) return;

            // FileMode.Create overwrites an existing file of the same name, and disposing the
            // stream flushes the export before the file is checked and opened.
            using (var stream = new FileStream(saveFileDialog.FileName, FileMode.Create))
            {
                TableView.ExportToXlsx(stream);
            }

            if (!File.Exists(saveFileDialog.FileName))
            {
                return;
            }

            var messageBoxResult = _messageManager.Show(LocalizedStrings.SoftwareDeploymentJobManagementView_ExportToExcel_Wollen_Sie_die_Datei_öffnen_, LocalizedStrings.SoftwareDeploymentJobManagementView_ExportToExcel_Excel_öffnen,
                MessageBoxButton.YesNo, MessageBoxImage.None);

            if (messageBoxResult == MessageBoxResult.Yes)
            {
                // Opens the saved workbook through Process.Start with its file name, so the
                // program associated with .xlsx is used.
                Process.Start(saveFileDialog.FileName);
            }
        }
    }
}
