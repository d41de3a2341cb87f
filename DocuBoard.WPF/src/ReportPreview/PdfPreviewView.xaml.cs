/*
 * Code-behind for the PDF preview control; besides loading its layout, it handles the print button
 * by calling the viewer's Print method.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Bars;
using Bradefen.Interfaces;

namespace DocuBoard.WPF.Views.ReportPreview
{
    /// <summary>
    /// Interaktionslogik für PdfPreviewView.xaml
    /// </summary>
    public partial class PdfPreviewView : UserControl
    {
        public PdfPreviewView()
        {
            InitializeComponent();
        }

        private void Print_OnItemClick(object sender, ItemClickEventArgs e)
        {
            PdfViewer.Print();
        }
    }
}
