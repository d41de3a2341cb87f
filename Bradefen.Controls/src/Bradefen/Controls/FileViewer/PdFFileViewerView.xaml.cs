/*
 * Code-behind and view model for the PDF viewer. The view exposes a ShowRibbon flag and forwards
 * the zoom buttons to the PDF control's commands. The view model claims ".pdf", wraps the file
 * bytes in a stream for binding, and tracks a zoom factor that raises an event on every set.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Bars.Native;
using DevExpress.Xpf.Ribbon;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.FileViewer
{
    /// <summary>
    /// Interaction logic for PdfFileViewerView.xaml
    /// </summary>
    public partial class PdfFileViewerView : UserControl
    {
        #region Properties
        /// <summary>
        /// Evaluates to null when the DataContext is not a PdfFileViewerViewModel.
        /// </summary>
        private PdfFileViewerViewModel ViewModel => DataContext as PdfFileViewerViewModel;

        /// <summary>
        /// The property is registered under the name "ShowRibbon", with a default of false.
        /// </summary>
        public static readonly DependencyProperty ShowRibbonDependencyProperty = DependencyProperty.Register(
            "ShowRibbon", typeof(bool), typeof(PdfFileViewerView), new PropertyMetadata(default(bool)));

        public bool ShowRibbon
        {
            get { return (bool)GetValue(ShowRibbonDependencyProperty); }
            set { SetValue(ShowRibbonDependencyProperty, value); }
        }
        #endregion

        #region Constructor
        public PdfFileViewerView()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        #region Event Handling
        /// <summary>
        /// The zoom commands run with a null parameter, so the control applies its own zoom step.
        /// </summary>
        private void ZoomInBarButtonItem_OnItemClick(object sender, ItemClickEventArgs e)
        {
            PdfViewerControl.ZoomInCommand.Execute(null);
        }

        private void ZoomOutBarButtonItem_OnItemClick(object sender, ItemClickEventArgs e)
        {
            PdfViewerControl.ZoomOutCommand.Execute(null);
        }
        #endregion
        #endregion
    }

    public class PdfFileViewerViewModel : BindableBase, IFileViewer
    {
        #region Properties

        private Stream _pdfFile;

        public bool IsDefault => false;

        /// <summary>
        /// Each read returns a new array, so callers cannot change the registered extensions.
        /// </summary>
        public string[] FileExtensions => new string[]
        {
            ".pdf"
        };

        public Stream PdfFile
        {
            get => _pdfFile;
            set => SetProperty(ref _pdfFile, value, () => PdfFile);
        }

        private double _zoomFactor = 1d;
        public double ZoomFactor
        {
            get => _zoomFactor;
            // ZoomFactorChanged fires on every set, even when the value is unchanged. SetProperty
            // raises PropertyChanged only when the value differs.
            set
            {
                SetProperty(ref _zoomFactor, value, () => ZoomFactor);
                ZoomFactorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler ZoomFactorChanged;
        #endregion

        #region Methods
        /// <summary>
        /// The fileName argument is unused. A null fileData throws ArgumentNullException from
        /// MemoryStream.
        /// </summary>
        public void Initialize(string fileName, byte[] fileData)
        {
            PdfFile = new MemoryStream(fileData);
        }
        #endregion
    }
}
