// Stand-in for Microsoft.WindowsAPICodePack.Dialogs.CommonOpenFileDialog / CommonFileDialogResult (Windows API Code
// Pack, Shell): a file or folder picker. The stand-in shows the WinForms file dialog, or the folder browser when
// IsFolderPicker is set, and reports the chosen path in FileName.
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2
    }

    public class CommonOpenFileDialog
    {
        public string Title { get; set; }

        public bool IsFolderPicker { get; set; }

        public bool Multiselect { get; set; }

        public string InitialDirectory { get; set; }

        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            if (IsFolderPicker)
            {
                using (var dialog = new FolderBrowserDialog { Description = Title, SelectedPath = InitialDirectory ?? string.Empty })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                        return CommonFileDialogResult.Cancel;

                    FileName = dialog.SelectedPath;
                    return CommonFileDialogResult.Ok;
                }
            }

            using (var fileDialog = new OpenFileDialog { Title = Title, Multiselect = Multiselect, InitialDirectory = InitialDirectory ?? string.Empty })
            {
                if (fileDialog.ShowDialog() != DialogResult.OK)
                    return CommonFileDialogResult.Cancel;

                FileName = fileDialog.FileName;
                return CommonFileDialogResult.Ok;
            }
        }
    }
}
