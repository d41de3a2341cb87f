/*
 * Exports the grid's TableView to an xlsx file chosen in a save dialog and then offers to open it.
 * The default file name adds the current short date with two substrings replaced.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using Caliburn.Micro;
using DevExpress.Xpf.Grid;
using Microsoft.Win32;
using Zenvirix.MVVM.Util.Interfaces;
using IoC = Caliburn.Micro.IoC;

namespace DocuBoard.WPF.Views.SupRemo
{
  public partial class SupremoTimeLineOverviewView : UserControl
  {
    public SupremoTimeLineOverviewView()
    {
      InitializeComponent();
    }

    private void ExportToExcel(object sender, RoutedEventArgs e)
    {
      SaveFileDialog saveFileDialog = new SaveFileDialog();
      saveFileDialog.DefaultExt = beltetra.iid.GS();
      saveFileDialog.FileName = beltetra.iid.Gs() + DateTime.Now.ToShortDateString().Replace(beltetra.iid.fh(), beltetra.iid.Ba()).Replace(beltetra.iid.fI(), beltetra.iid.GT());
      saveFileDialog.Filter = beltetra.iid.Gt();
      bool? dialogResult = saveFileDialog.ShowDialog();
      // Cancelling or closing the dialog yields false or null, and both end here without writing
      // anything.
      if (!dialogResult.GetValueOrDefault())
      {
        return;
      }

      // FileMode.Create overwrites an existing file of the same name.
      FileStream fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create);
      try
      {
        TableView.ExportToXlsx(fileStream);
        fileStream.Close();
        // The stream is closed before the offer to open the file, so the file handed to the shell
        // is flushed and released.
        if (!File.Exists(saveFileDialog.FileName))
        {
          return;

        }
        MessageBoxResult messageBoxResult = IoC.Get<IMessageManager>(null).Show(beltetra.iid.GU(), beltetra.iid.Gu(), MessageBoxButton.YesNo, MessageBoxImage.None);
        // The file is started only when the user answers Yes.
        if (messageBoxResult == MessageBoxResult.Yes)
        {
          Process.Start(saveFileDialog.FileName);
        }
      }
      finally
      {
        // Runs even when the export throws; after the earlier Close it has no further effect.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }
  }
}
