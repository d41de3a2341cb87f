/*
 * Code-behind for a user control that pairs a DevExpress directory tree with a documents grid and
 * passes user actions to the BradefenFileSystemViewModel found in DataContext. Expanding a tree
 * node asks the view model to load that directory's subdirectories, and expanding or collapsing
 * refreshes the node image shortly afterwards. Dropped files, dropped
 * FileGroupDescriptorW/FileContents data, and images or file lists pasted with Ctrl+V each become
 * a name plus content, which is passed to AddDocument one item at a time and awaited in order.
 * Delete and Return on the grid run the view model's delete and open commands.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using Bradefen.Controls.Common;
using Bradefen.Core.IO;
using DevExpress.Xpf.LayoutControl;
using System.IO;
using System.Threading.Tasks;

namespace TaldaLia.Bradefen.Controls.BradefenFileSystem
{
    /// <summary>
    /// Document management component with a directory tree and a document grid
    /// </summary>
    public partial class BradefenFileSystemView : UserControl
    {
        /// <summary>
        /// Defines the layout orientation: left-to-right or top-to-bottom
        /// </summary>
        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }
        /// <summary>
        /// The default is Horizontal, and registering it as a dependency property lets XAML bind
        /// and style it.
        /// </summary>
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register(nameof(Orientation), typeof(Orientation), typeof(BradefenFileSystemView), new PropertyMetadata(Orientation.Horizontal));

        /// <summary>
        /// Returns the (strict typed) view model
        /// </summary>
        public BradefenFileSystemViewModel ViewModel => DataContext as BradefenFileSystemViewModel;

        public BradefenFileSystemView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Loads a directory's subdirectories on-demand as the node expands
        /// </summary>
        private void TreeListView_OnNodeExpanding(object sender, DevExpress.Xpf.Grid.TreeList.TreeListNodeAllowEventArgs e)
        {
            // The cast requires every tree node's content to be a DirectoryInfo, otherwise an
            // InvalidCastException is thrown.
            var directory = (DirectoryInfo) e.Node.Content;
            ViewModel.LoadSubDirectories(directory);
        }

        #region Drag & Drop
        private void DocumentsGridControl_OnDragEnter(object sender, DragEventArgs e)
        {
            var dropFormats = new[] {DataFormats.FileDrop, "FileGroupDescriptorW", "FileContents"};
            // Copy is offered only when a directory is selected and the data carries at least one
            // of the three formats, otherwise the cursor shows that no drop is possible.
            e.Effects = ViewModel.SelectedDirectory != null && dropFormats.Any(e.Data.GetDataPresent) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private async void DocumentsGridControl_OnDrop(object sender, DragEventArgs e)
        {
            if(ViewModel.SelectedDirectory == null)
                return;

            // This is null when the drag carries only the descriptor and contents formats, which
            // sends control to the else branch.
            var fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            if(fileNames != null)
            {
                foreach(var fileName in fileNames)
                {
                    // The source file stays open only while its own document is being added.
                    // A folder or a file that cannot be opened is skipped.
                    FileStream stream;
                    try
                    {
                        stream = File.OpenRead(fileName);
                    }
                    catch(Exception ex) when(ex is IOException || ex is UnauthorizedAccessException)
                    {
                        continue;
                    }
                    using(stream)
                    {
                        // Awaiting inside the using block keeps the stream open until AddDocument
                        // finishes, so files are added one after another.
                        await ViewModel.AddDocument(Path.GetFileName(fileName), stream, null);
                    }
                }
            }
            else
            {
                var data = new OutlookDataObject(e.Data);

                var outlookFileNames = (string[]) data.GetData("FileGroupDescriptorW");
                // The names and streams are paired by index, so the i-th name is stored with the
                // i-th stream.
                var outlookFiles = (MemoryStream[]) data.GetData("FileContents");

                if(outlookFileNames != null)
                    for(var i = 0; i < outlookFileNames.Length; i++)
                        await ViewModel.AddDocument(outlookFileNames[i], outlookFiles[i], null);
            }
        }
        #endregion

        private void DirectoriesTreeListView_OnNodeExpanded(object sender, DevExpress.Xpf.Grid.TreeList.TreeListNodeEventArgs e)
        {
            Task.Run(async () =>
            {
                // The refresh runs about 50 ms after the event, and Dispatcher.Invoke moves it
                // back onto the UI thread because the tree view is a UI object.
                await Task.Delay(TimeSpan.FromMilliseconds(50));
                Dispatcher.Invoke(() => { DirectoriesTreeListView.RefreshNodeImage(e.Node); });
            });
        }

        private void DirectoriesTreeListView_OnNodeCollapsed(object sender, DevExpress.Xpf.Grid.TreeList.TreeListNodeEventArgs e)
        {
            Task.Run(async () =>
            {
                await Task.Delay(TimeSpan.FromMilliseconds(50));
                Dispatcher.Invoke(() => { DirectoriesTreeListView.RefreshNodeImage(e.Node); });
            });
        }

        private async void LayoutControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+V does not match.
            if(e.KeyboardDevice.Modifiers == ModifierKeys.Control && e.Key == Key.V)
            {
                if(ViewModel.SelectedDirectory == null)
                    return;

                // The image check and the file-list check are independent, so a clipboard holding
                // both adds both.
                if(ClipboardUtils.ContainsImage())
                {
                    var image = ClipboardUtils.GetImage();
                    if(image == null)
                        return;

                    using(var ms = new TempFileStream())
                    {
                        image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        // The name uses local time to the minute, so two pastes within the same
                        // minute produce the same name.
                        var name = String.Format("Datei {0:dd_MM_yyyy-HH_mm}.png", DateTime.Now);
                        await ViewModel.AddDocument(name, ms.ToArray(), null);
                    }
                }

                if(ClipboardUtils.ContainsFileDropList())
                    foreach(var path in ClipboardUtils.GetFileDropList())
                    {
                        var name = Path.GetFileName(path);
                        // A folder or a file that cannot be read is skipped.
                        byte[] bytes;
                        try
                        {
                            // The whole file is read into memory before AddDocument is called.
                            bytes = System.IO.File.ReadAllBytes(path);
                        }
                        catch(Exception ex) when(ex is IOException || ex is UnauthorizedAccessException)
                        {
                            continue;
                        }
                        await ViewModel.AddDocument(name, bytes, null);
                    }
            }
        }

        private void DocumentsGridControl_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Both key checks run independently, and the event is never marked handled, so the
            // keys still reach the grid.
            if(e.Key == Key.Delete)
                ViewModel.DeleteCommand.Execute(null);

            if (e.Key == Key.Return)
                ViewModel.OpenDocumentCommand.Execute(null);
        }
    }
}
