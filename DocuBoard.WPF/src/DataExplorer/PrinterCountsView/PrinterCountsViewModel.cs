/*
 * Caliburn.Micro screen that holds image bytes handed in at construction; the setter raises change
 * notification so bound views refresh.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.DataExplorer.PrinterCountsView
{
    public class PrinterCountsViewModel : Screen
    {
        private byte[] _image;
        public byte[] Image
        {
            get { return _image; }
            set { Set(ref _image, value); }
        }

        public PrinterCountsViewModel(byte[] diagramData)
        {
            Image = diagramData;
        }
    }
}
