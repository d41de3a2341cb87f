/*
 * Code-behind for a WPF window whose constructor does nothing but build the layout declared in its
 * XAML.
 */
using TaldaLia.Bradefen.WebService;
using DevExpress.Xpf.Editors;
using System.Windows;

namespace TaldaLia.Bradefen.Controls.BradefenFileSystem
{
    /// <summary>
    /// Interaktionslogik für DocumentPageView.xaml
    /// </summary>
    public partial class DocumentPageView : Window
    {
        public DocumentPageView() => InitializeComponent();
    }
}
